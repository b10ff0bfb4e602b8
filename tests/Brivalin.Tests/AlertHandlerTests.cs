/*
 * Tests the alert pipeline from end to end. Topic patterns with $LOCATION and $USERNAME are
 * registered on the AlertHandler singleton, and messages published on Broker.Default are expected
 * to reach only the matching plugin. The message centre window is expected to list a notice
 * published for the user's group. Notice text is typed by its prefix and rendered through the
 * content processors. The tests read and write static session values (LocalParams.LOCATION_PARAM,
 * LocalEnv.UserInfo), so they set them before anything is registered or created.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Alert;
using Brivalin.Quariro.Utils.Alert.Interface;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent;
using Brivalin.Quariro.Utils.Constants;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using Galvefen.Message;
using Xunit;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Tests
{
    // Alert topics routed to their plugins, notice content as TXT/XML/HTML (session params: LocalEnv collection).
    [Collection("LocalEnv")]
    public class AlertHandlerTests
    {
        /// <summary>
        /// Records the destination of every message delivered to it; the blocking collection lets
        /// the test wait for a delivery instead of polling.
        /// </summary>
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

        /// <summary>
        /// Waits up to five seconds for the next destination and returns null on timeout, so a
        /// missing delivery fails the assertion instead of hanging the test.
        /// </summary>
        static string Next(Plugin p)
        {
            string topic;
            return p.Got.TryTake(out topic, TimeSpan.FromSeconds(5)) ? topic : null;
        }

        [Fact]
        public void TopicsWithSessionParamsReachTheirPluginUntilUnregistered()
        {
            // The current values are saved so they can be put back as soon as registration has
            // taken the placeholders.
            string location = LocalParams.LOCATION_PARAM, user = LocalEnv.UserInfo.UserName;
            // AlertHandler takes these when it is first made, here or by a test that opens the message centre:
            // the shipped user at SH.
            LocalParams.LOCATION_PARAM = "SH";
            LocalEnv.UserInfo.UserName = "trader1";
            Plugin plugin = new Plugin();
            Plugin other = new Plugin();
            // Registration is expected to resolve the placeholders here, so restoring the session
            // values just after must not change which topic the plugin hears.
            AlertHandler.Instance.Registor("S7.$LOCATION.$USERNAME.NOTICE", plugin);
            AlertHandler.Instance.Registor("S7.SENTINEL", other);
            LocalParams.LOCATION_PARAM = location;
            LocalEnv.UserInfo.UserName = user;

            // The first message is for another user; Next returning the second destination shows
            // the first was never delivered ahead of it.
            Broker.Default.Publish(new Message { Destination = "S7.SH.bob.NOTICE" });
            Broker.Default.Publish(new Message { Destination = "S7.SH.trader1.NOTICE" });
            Assert.Equal("S7.SH.trader1.NOTICE", Next(plugin));

            AlertHandler.Instance.UnRegistor(plugin);
            // The sentinel is published after the removed plugin's topic, so waiting for it first
            // gives any stray delivery time to arrive before the emptiness check.
            Broker.Default.Publish(new Message { Destination = "S7.SH.trader1.NOTICE" });
            Broker.Default.Publish(new Message { Destination = "S7.SENTINEL" });
            Assert.Equal("S7.SENTINEL", Next(other));
            Assert.Empty(plugin.Got);
        }

        [Fact]
        public void MessageCentreListsAMessagePublishedForTheUsersGroup()
        {
            LocalParams.LOCATION_PARAM = "SH";
            LocalEnv.UserInfo.UserName = "trader1";
            using (MsgCenterGUI centre = new MsgCenterGUI())
            {
                MessageRecord record = new MessageRecord();
                // Field 3 carries key=value pairs joined by the feed's separator; the HTML prefix
                // marks the content as HTML, and the list is expected to show it without tags.
                record.setString(3, string.Join(GALVEFENFeedMessage.AniSeparator.ToString(), "SYSMSGID=7", "MSGCAPTION=Fixing", "MSGCONTENT=HTML <p>EUR/USD fixes at noon</p>"));
                Broker.Default.Publish(new Message { Destination = "GALVEFEN.SH.FX.ALERT.MESSAGECENTER", MessageBody = record });

                ListView list = (ListView)centre.Controls[0];
                // Polls for up to five seconds (100 × 50 ms) because the row may be added after
                // Publish returns.
                for (int i = 0; i < 100 && list.Items.Count == 0; i++)
                {
                    Thread.Sleep(50);
                }
                Assert.Equal("Fixing", list.Items[0].SubItems[1].Text);
                Assert.Equal("EUR/USD fixes at noon", list.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void NoticeContentTypeComesFromItsPrefix()
        {
            Sysmessage html = new Sysmessage { Msgcontent = "HTML <p>Rate &amp; swap</p><p>second line</p>" };
            Sysmessage plain = new Sysmessage { Msgcontent = "Hello there" };
            Sysmessage longHtml = new Sysmessage { Msgcontent = "HTML <div>Settlement window opens at noon</div>" };

            Assert.Equal(MsgContentType.HTML, html.MsgContentType);
            Assert.Equal("Rate & swap", html.Msgcontent1);
            // Msgcontent1 is the tag-free text cut to 25 characters, so "Settlement window opens
            // at noon" becomes "Settlement window opens a"; above, &amp; is decoded and only the
            // first paragraph is kept.
            Assert.Equal("Settlement window opens a", longHtml.Msgcontent1);
            Assert.Equal(MsgContentType.TXT, plain.MsgContentType);
            Assert.Equal("Hello there", plain.Msgcontent);
        }

        [Fact]
        public void XmlContentIsShownThroughTheDefaultStylesheet()
        {
            // The XML processor turns the document into HTML, and NoHTML strips the tags so the
            // rendered lines can be compared as text.
            string xml = MsgContentProcesserFactory.CreateMsgContentProcesser(MsgContentType.XML)
                .ProcessingMsgContent("<deal id=\"7\"><ccy>USD</ccy><amount>1000</amount></deal>");

            Assert.Equal("deal id=7\nccy: USD\namount: 1000", HtmlMsgContentProcesser.NoHTML(xml).Trim());
        }
    }
}
