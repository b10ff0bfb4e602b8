/*
 * Subscribes a recording processor through MQUtils, publishes messages on Broker.Default by topic
 * and reads back which topics arrived. Next waits up to five seconds for the next delivered topic
 * and gives null if none comes.
 */
using System;
using System.Collections.Concurrent;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utils.Public;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using Xunit;

namespace Brivalin.Tests
{
    // Subscriptions through MQUtils and MQManager on the broker; delivery is in order on the
    // broker's thread, so a later message arriving shows that an earlier one was not delivered.
    public class MQUtilsTests
    {
        class Processor : IMessageProcessor
        {
            /// <summary>
            /// The blocking collections let the test thread wait for deliveries and events made on
            /// the broker's thread.
            /// </summary>
            public BlockingCollection<string> Got = new BlockingCollection<string>();
            public BlockingCollection<int> Events = new BlockingCollection<int>();

            public void ProcessMessage(Message msg)
            {
                Got.Add(msg.Destination);
            }

            public void OnEvent(int nCode)
            {
                Events.Add(nCode);
            }
        }

        static void Publish(string topic)
        {
            Broker.Default.Publish(new Message { Destination = topic });
        }

        static string Next(Processor p)
        {
            string topic;
            return p.Got.TryTake(out topic, TimeSpan.FromSeconds(5)) ? topic : null;
        }

        [Fact]
        public void SubscribedProcessorGetsMessagesOfMatchingTopicsUntilUnsubscribed()
        {
            var p = new Processor();
            var mq = new MQUtils(p);
            // Of the five publishes, only three match these patterns. * matches exactly one level,
            // so T1.LOC.G1.ALERT matches and T1.LOC.G1.G2.ALERT does not. # matches zero or more
            // levels, so both T1.BATCH.SRV.LOG and T1.BATCH match.
            mq.AddTopic("T1.LOC.*.ALERT");
            mq.AddTopic("T1.BATCH.#");
            mq.Subscribe();
            var sentinel = new MQUtils(p);
            sentinel.AddTopic("T1.SENTINEL");
            sentinel.Subscribe();

            Publish("T1.LOC.G1.G2.ALERT");
            Publish("T1.OTHER.G1.ALERT");
            Publish("T1.LOC.G1.ALERT");
            Publish("T1.BATCH.SRV.LOG");
            Publish("T1.BATCH");
            Assert.Equal("T1.LOC.G1.ALERT", Next(p));
            Assert.Equal("T1.BATCH.SRV.LOG", Next(p));
            Assert.Equal("T1.BATCH", Next(p));

            // After UnSubscribe the ALERT message is not delivered, while the sentinel's message
            // still is.
            mq.UnSubscribe();
            Publish("T1.LOC.G1.ALERT");
            Publish("T1.SENTINEL");
            Assert.Equal("T1.SENTINEL", Next(p));
            Assert.Empty(p.Got);
            sentinel.UnSubscribe();
        }

        [Fact]
        public void LogoutStopClosesTheConnectionAndTellsProcessors()
        {
            var p = new Processor();
            var mq = new MQUtils(p);
            mq.AddTopic("T2.ALERT");
            mq.Subscribe();

            // Stopping the MQIII manager must report EVENT_CLOSED to the processor's OnEvent. The
            // old subscription then gets nothing, while a new subscription still receives
            // messages.
            Brivalin.MQIII.MQIIIManager.Instance.Stop();
            int code;
            Assert.True(p.Events.TryTake(out code, TimeSpan.FromSeconds(5)));
            Assert.Equal(Brivalin.MQ.MQManager.EVENT_CLOSED, code);

            var sentinel = new MQUtils(p);
            sentinel.AddTopic("T2.SENTINEL");
            sentinel.Subscribe();
            Publish("T2.ALERT");
            Publish("T2.SENTINEL");
            Assert.Equal("T2.SENTINEL", Next(p));
            Assert.Empty(p.Got);
            sentinel.UnSubscribe();
        }
    }
}
