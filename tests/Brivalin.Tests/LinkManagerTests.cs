/*
 * Drives LinkManager's static registry with Party, a test ILinkObject that records every message
 * and may accept a connect offer. A source fires Connect with a new key, and the offer reaches the
 * registered destinations of the same category. The one that answers Connected is linked, the
 * others receive Disconnect, and Data then flows from the source to the linked destination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Plugin;
using Xunit;

namespace Brivalin.Tests
{
    // LinkManager connects a source and a destination and passes data.
    public class LinkManagerTests
    {
        [Fact]
        public void ConnectedPairPassesDataAndTheOtherOfferIsWithdrawn()
        {
            // A new GUID as the category keeps these parties apart from those registered by other
            // tests in the static registry.
            string category = Guid.NewGuid().ToString();
            Party source = new Party(category, LinkType.Source);
            Party other = new Party(category, LinkType.Destination);
            Party dest = new Party(category, LinkType.Destination) { Answers = true };
            string key = LinkManager.GenerateKey();

            LinkManager.FireLinkEvent(source, new LinkMessage(LinkEvent.Connect, key));
            LinkManager.FireLinkEvent(source, new LinkMessage(LinkEvent.Data, "EURUSD"));

            // Connected reaches both ends, which is how the source learns the key and the
            // destination its status.
            Assert.Equal(key, source.LinkKey);
            Assert.Equal(LinkStatus.Connected, dest.LinkStatus);
            Assert.Equal(new object[] { "EURUSD" }, dest.DataReceived());
            // other saw the offer and then its withdrawal, and never received the data.
            Assert.Equal(new[] { LinkEvent.Connect, LinkEvent.Disconnect }, other.Received.Select(m => m.Event).ToArray());
        }

        [Fact]
        public void DisconnectOfTheLastDestinationTearsTheLinkDown()
        {
            string category = Guid.NewGuid().ToString();
            Party source = new Party(category, LinkType.Source);
            Party dest = new Party(category, LinkType.Destination) { Answers = true };
            LinkManager.FireLinkEvent(source, new LinkMessage(LinkEvent.Connect, LinkManager.GenerateKey()));
            string key = dest.LinkKey;

            // When the only linked destination disconnects, the source drops to Disconnected as
            // well, and the Data fired afterwards reaches no one.
            LinkManager.FireLinkEvent(dest, new LinkMessage(LinkEvent.Disconnect, key));
            LinkManager.FireLinkEvent(source, new LinkMessage(LinkEvent.Data, "EURUSD"));

            Assert.Equal(LinkStatus.Disconnected, source.LinkStatus);
            Assert.Equal(LinkStatus.Disconnected, dest.LinkStatus);
            Assert.Empty(dest.DataReceived());
        }

        private class Party : ILinkObject
        {
            public Party(string category, LinkType type)
            {
                LinkCatagory = category;
                // Registering returns the party's starting status, which must be Disconnected.
                // Because this happens in the constructor, a Party takes part as soon as it
                // exists.
                Assert.Equal(LinkStatus.Disconnected, LinkManager.Register(this, type));
            }

            /// <summary>
            /// When false, a Connect offer is only recorded and never accepted.
            /// </summary>
            public bool Answers;
            public List<LinkMessage> Received = new List<LinkMessage>();
            public string LinkCatagory { get; private set; }
            public string LinkKey { get; set; }
            public LinkStatus LinkStatus { get; private set; }

            public object[] DataReceived()
            {
                return Received.Where(m => m.Event == LinkEvent.Data).Select(m => m.Data).ToArray();
            }

            // A destination accepts an offer by answering Connected with its key.
            public void OnLinkEvent(LinkMessage msg)
            {
                Received.Add(msg);
                if (msg.Event == LinkEvent.Connect && Answers)
                {
                    LinkManager.FireLinkEvent(this, new LinkMessage(LinkEvent.Connected, msg.Data));
                }
                else if (msg.Event == LinkEvent.Connected)
                {
                    // The key arrives as the message data. A later Disconnect only changes the
                    // status while connected.
                    LinkKey = (string)msg.Data;
                    LinkStatus = LinkStatus.Connected;
                }
                else if (msg.Event == LinkEvent.Disconnect && LinkStatus == LinkStatus.Connected)
                {
                    LinkStatus = LinkStatus.Disconnected;
                }
            }
        }
    }
}
