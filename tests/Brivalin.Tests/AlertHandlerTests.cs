using System;
using System.Collections.Concurrent;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Alert;
using Brivalin.Quariro.Utils.Alert.Interface;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent;
using Brivalin.Quariro.Utils.Constants;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using Xunit;

namespace Brivalin.Tests
{
    // S7: alert topics routed to their plugins, notice content as TXT/XML/HTML (session params: LocalEnv collection).
    [Collection("LocalEnv")]
    public class AlertHandlerTests
    {
        class Plugin : IAlertPlugin
        {
            public BlockingCollection<string> Got = new BlockingCollection<string>();

            public void Add(ITopicManager topicManager)
            {
            }

            public void ProcessingMQMessage(Message msg)
            {
                Got.Add(msg.Destination);
            }
        }

        static string Next(Plugin p)
        {
            string topic;
            return p.Got.TryTake(out topic, TimeSpan.FromSeconds(5)) ? topic : null;
        }

        [Fact]
        public void TopicsWithSessionParamsReachTheirPluginUntilUnregistered()
        {
            string location = LocalParams.LOCATION_PARAM, user = LocalEnv.UserInfo.UserName;
            LocalParams.LOCATION_PARAM = "SH";
            LocalEnv.UserInfo.UserName = "alice";
            Plugin plugin = new Plugin();
            Plugin other = new Plugin();
            AlertHandler.Instance.Registor("S7.$LOCATION.$USERNAME.NOTICE", plugin);
            AlertHandler.Instance.Registor("S7.SENTINEL", other);
            LocalParams.LOCATION_PARAM = location;
            LocalEnv.UserInfo.UserName = user;

            Broker.Default.Publish(new Message { Destination = "S7.SH.bob.NOTICE" });
            Broker.Default.Publish(new Message { Destination = "S7.SH.alice.NOTICE" });
            Assert.Equal("S7.SH.alice.NOTICE", Next(plugin));

            AlertHandler.Instance.UnRegistor(plugin);
            Broker.Default.Publish(new Message { Destination = "S7.SH.alice.NOTICE" });
            Broker.Default.Publish(new Message { Destination = "S7.SENTINEL" });
            Assert.Equal("S7.SENTINEL", Next(other));
            Assert.Empty(plugin.Got);
        }

        [Fact]
        public void NoticeContentTypeComesFromItsPrefix()
        {
            Sysmessage html = new Sysmessage { Msgcontent = "HTML <p>Rate &amp; swap</p><p>second line</p>" };
            Sysmessage plain = new Sysmessage { Msgcontent = "Hello there" };
            Sysmessage longHtml = new Sysmessage { Msgcontent = "HTML <div>Settlement window opens at noon</div>" };

            Assert.Equal(MsgContentType.HTML, html.MsgContentType);
            Assert.Equal("Rate & swap", html.Msgcontent1);
            Assert.Equal("Settlement window opens a", longHtml.Msgcontent1);
            Assert.Equal(MsgContentType.TXT, plain.MsgContentType);
            Assert.Equal("Hello there", plain.Msgcontent);
        }

        [Fact]
        public void XmlContentIsShownThroughTheDefaultStylesheet()
        {
            string xml = MsgContentProcesserFactory.CreateMsgContentProcesser(MsgContentType.XML)
                .ProcessingMsgContent("<deal id=\"7\"><ccy>USD</ccy><amount>1000</amount></deal>");

            Assert.Equal("deal id=7\nccy: USD\namount: 1000", HtmlMsgContentProcesser.NoHTML(xml).Trim());
        }
    }
}
