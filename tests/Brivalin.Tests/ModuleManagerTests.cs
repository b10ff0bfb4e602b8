/*
 * Builds a module catalogue from AppModules XML and checks how ModuleManager registers, finds,
 * creates and forgets modules. It also runs auto-start methods through ClassUtil. Classes are
 * named by full type name together with LoginHandlerTests.TestDll. EnsureObjectConfig runs before
 * the catalogue is used so that the object container has a configuration.
 */
using System;
using System.IO;
using Brivalin.Common.Core;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Frame.Utils;
using Xunit;

namespace Brivalin.Tests
{
    // Module catalogue from the AppModules XML, modules created through PluginManager/ClassUtil (object
    // config: LocalEnv collection).
    [Collection("LocalEnv")]
    public class ModuleManagerTests
    {
        internal static void EnsureObjectConfig()
        {
            try
            {
                // Probes the container. If the probe throws IOException, an empty <objects/> file
                // is written to the temp folder and loaded so that later lookups work.
                SpringHelper.ContainsObject("");
            }
            catch (IOException)
            {
                string file = Path.Combine(Path.GetTempPath(), "own002-objects.xml");
                File.WriteAllText(file, "<objects/>");
                SpringHelper.Load(file);
            }
        }

        [Fact]
        public void ModulesOfKnownPluginsAreCreatedWithTheirParams()
        {
            EnsureObjectConfig();
            // The catalogue has one plugin, S3.Plugin, and four modules spread over a group and
            // its subgroup. S3.Orphan names a plugin that does not exist, and S3.Blotter appears
            // twice.
            string xml = "<AppModules><AppPlugin><Plugin><ClassName>" + typeof(TestPlugin).FullName + "</ClassName><DllPath>"
                + LoginHandlerTests.TestDll + "</DllPath><ID>S3.Plugin</ID></Plugin></AppPlugin><AppModule>"
                + "<Group><ViewName>Trading</ViewName><ViewNameCN>交易</ViewNameCN><Modules>"
                + "<Module><ViewName>Blotter</ViewName><ID>S3.Blotter</ID><PluginID>S3.Plugin</PluginID><Params><Ccy>USD</Ccy></Params></Module>"
                + "</Modules><Groups><Group><ViewName>Sub</ViewName><Modules>"
                + "<Module><ID>S3.Ticket</ID><PluginID>S3.Plugin</PluginID></Module>"
                + "<Module><ID>S3.Orphan</ID><PluginID>S3.None</PluginID></Module>"
                + "<Module><ViewName>Second</ViewName><ID>S3.Blotter</ID><PluginID>S3.Plugin</PluginID></Module>"
                + "</Modules></Group></Groups></Group></AppModule></AppModules>";
            ModuleConfig config = XmlUtil.Deserialize<ModuleConfig>(xml);

            ModuleManager.Initialize(config);

            Assert.Equal("交易", config.AppModule[0].ViewNameCN);
            // Modules inside nested Groups are registered too. A module whose plugin is unknown is
            // not registered.
            Assert.NotNull(ModuleManager.Get("S3.Ticket"));
            Assert.Null(ModuleManager.Get("S3.Orphan"));
            // With the duplicated ID the first entry is kept, so the ViewName is Blotter, not
            // Second.
            Assert.Equal("Blotter", ModuleManager.Get("S3.Blotter").ViewName);
            TestPlugin blotter = ModuleManager.CreateModule("S3.Blotter", true) as TestPlugin;
            // The module's Params element reaches the created instance as its inner XML.
            Assert.Equal("<Ccy>USD</Ccy>", blotter.Parameter);
            Assert.Same(ModuleManager.Get("S3.Blotter"), ModuleManager.GetByInstance(blotter));
            blotter.Dispose();
            // Once the instance is disposed, GetByInstance no longer finds its module.
            Assert.Null(ModuleManager.GetByInstance(blotter));
            Assert.Null(ModuleManager.CreateModule("S3.Orphan", true));
        }

        internal class StartHook
        {
            /// <summary>
            /// Static counters for the auto-start calls. Nothing resets them, so only this test may
            /// rely on them.
            /// </summary>
            internal static int Created, Runs;

            public StartHook()
            {
                Created++;
            }

            public void Run()
            {
                Runs++;
            }
        }

        [Fact]
        public void AutoStartMethodsRunOnOneInstancePerClassWhenSingle()
        {
            // The class and assembly elements shared by all three auto-start entries.
            string hook = "<ClassName>" + typeof(StartHook).FullName + "</ClassName><DllPath>" + LoginHandlerTests.TestDll + "</DllPath>";
            AppConfig config = XmlUtil.Deserialize<AppConfig>("<AppConfig><AppAutoStarts>"
                + "<AutoStart>" + hook + "<Method>Run</Method><SingleInstance>true</SingleInstance></AutoStart>"
                + "<AutoStart>" + hook + "<Method>Run</Method><SingleInstance>true</SingleInstance></AutoStart>"
                + "<AutoStart>" + hook + "<Method>Missing</Method><SingleInstance>false</SingleInstance></AutoStart>"
                + "</AppAutoStarts></AppConfig>");

            // The two SingleInstance entries both run Run, which makes Runs 2. The third returns
            // false because Method names Missing. Created counts the instances built across all
            // three entries.
            Assert.True(ClassUtil.RunMethod(config.AppAutoStarts[0]));
            Assert.True(ClassUtil.RunMethod(config.AppAutoStarts[1]));
            Assert.False(ClassUtil.RunMethod(config.AppAutoStarts[2]));
            Assert.Equal(2, StartHook.Runs);
            Assert.Equal(2, StartHook.Created);
        }

        [Fact]
        public void UnknownClassGivesNoInstance()
        {
            // An unknown class name gives null instead of throwing.
            Assert.Null(ClassUtil.CreateInstance("Brivalin.Tests.NoSuchClass", LoginHandlerTests.TestDll));
        }
    }
}
