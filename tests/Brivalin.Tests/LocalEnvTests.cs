/*
 * Covers the LocalEnv session store and the message texts and reply checks built on top of it. All
 * tests share LocalEnv's static state, so they sit in the LocalEnv collection. The language set by
 * one step decides which texts the next step gets.
 */
using Brivalin.Common;
using Brivalin.Common.UI.ManualBatch.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Xunit;

namespace Brivalin.Tests
{
    [Collection("LocalEnv")]
    public class LocalEnvTests
    {
        /// <summary>
        /// Internal so that other test classes in the assembly can load the same settings. It holds
        /// two SystemEnv entries, one WEB server and an AutoUpdate block.
        /// </summary>
        internal const string Config = @"<LocalEnv>
  <UserInfo><UserName>trader1</UserName><GroupName>FX</GroupName><ReferenceID>7</ReferenceID><Password>pw</Password>
    <SessionID>S1</SessionID><PwdEncrypted>false</PwdEncrypted><PwdEncryptedType></PwdEncryptedType></UserInfo>
  <SystemEnvs Nums='2'>
    <SystemEnv Num='0'><Key>Language</Key><Value>CN</Value></SystemEnv>
    <SystemEnv Num='1'><Key>UpdateHost</Key><Value>old</Value></SystemEnv>
  </SystemEnvs>
  <ServerInfos Nums='1'>
    <ServerInfo Num='0' Name='WEB'><Host>localhost</Host><Port>8080</Port><Protocal>http</Protocal><Stub>/ws</Stub></ServerInfo>
  </ServerInfos>
  <AutoUpdate><Host>update.local</Host><Port>81</Port></AutoUpdate>
</LocalEnv>";

        // The session store filled from the <LocalEnv> XML of Brivalin.exe.config.
        [Fact]
        public void LocalEnvLoadsUserSystemEnvironmentAndServers()
        {
            LocalEnv.LoadFromXMLString(Config);

            Assert.Equal("trader1", LocalEnv.UserInfo.UserName);
            Assert.Equal("S1", LocalEnv.UserInfo.SessionId);
            Assert.Equal("CN", LocalEnv.SystemEnv.GetEnvironment("Language"));
            // UpdateHost is listed as "old" but reads back as update.local, so the AutoUpdate host
            // replaces the listed value on load.
            Assert.Equal("update.local", LocalEnv.SystemEnv.GetEnvironment("UpdateHost"));
            // An unknown key gives null instead of throwing.
            Assert.Null(LocalEnv.SystemEnv.GetEnvironment("Nothing"));
            Assert.Equal("8080", LocalEnv.GetServerInfo("WEB").Port);
        }

        // Message texts by code in the client's language; the batch codes ControlCode has no
        // text for come from the same table.
        [Fact]
        public void MessageTextsFollowTheLanguageSetting()
        {
            // The language is switched only by writing the environment key.
            // EnvDef.CurrentLanguageType follows it, and the lower-case "en" still maps to EN.
            LocalEnv.SystemEnv.PutEnvironment("Language", "CN");
            Assert.Equal(LanguageType.CN, EnvDef.CurrentLanguageType);
            Assert.Equal("开始记录", ResourceUtil.GetValue("8104"));
            Assert.Equal("对冲", new LanguageObject("hedge", "对冲").DisplayCaption);

            LocalEnv.SystemEnv.PutEnvironment("Language", "en");
            Assert.Equal(LanguageType.EN, EnvDef.CurrentLanguageType);
            Assert.Equal("End record", ControlCode.GetMsg(ControlCode.LogEndRecord));
            Assert.Equal("执行成功", ControlCode.GetMsg(ControlCode.Success));
            Assert.Equal("hedge", new LanguageObject("hedge", "对冲").DisplayCaption);
            // A code that is not in the table gives null.
            Assert.Null(ResourceUtil.GetValue("no such code"));
        }

        // A reply header passes only with the success code; a failure (with no box asked for) is false.
        [Fact]
        public void CheckResultPassesOnlyTheSuccessCode()
        {
            Assert.True(WebServicesHelper.CheckResult(new Galvefen.Foundation.Message.MsgHeader { Code = "0000" }, true));
            Assert.False(WebServicesHelper.CheckResult(new Galvefen.Foundation.Message.MsgHeader { Code = "9901" }, false));
            // A null header is false as well, not an exception.
            Assert.False(WebServicesHelper.CheckResult(null, false));
        }
    }
}
