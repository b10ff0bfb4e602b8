using System;
using System.Collections.Generic;
using Brivalin.MQ.Imp;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;

namespace Brivalin.MQ
{
    /// <summary>
    /// 消息队列管理: one broker connection for the client. Each topic (wildcards "*" and "#" allowed)
    /// is subscribed once at the broker, and its messages go to every processor registered on it.
    /// </summary>
    public class MQManager
    {
        /// <summary>
        /// Sent to every processor through OnEvent when the connection is closed.
        /// </summary>
        public const int EVENT_CLOSED = 0;

        private static MQManager _instance = null;
        private static readonly object SyncObj = new object();

        private Connection _connection = null;
        private Dictionary<string, List<IMessageProcessor>> _processors = new Dictionary<string, List<IMessageProcessor>>();

        private MQManager()
        {
            _connection = Broker.Default.Connect();
        }

        public static MQManager GetInstance()
        {
            lock (SyncObj)
            {
                if (_instance == null)
                {
                    _instance = new MQManager();
                }
                return _instance;
            }
        }

        public void SubScribe(string topic, IMessageProcessor processor)
        {
            lock (SyncObj)
            {
                List<IMessageProcessor> list;
                if (!_processors.TryGetValue(topic, out list))
                {
                    list = new List<IMessageProcessor>();
                    _processors.Add(topic, list);
                    _connection.Subscribe(topic, msg => Dispatch(topic, msg));
                }
                if (!list.Contains(processor))
                {
                    list.Add(processor);
                }
            }
        }

        /// <summary>
        /// Takes the processor off the topic; the broker subscription ends with the topic's last processor.
        /// </summary>
        public void UnsubScribe(string topic, IMessageProcessor processor)
        {
            lock (SyncObj)
            {
                RemoveProcessor(topic, processor);
                List<IMessageProcessor> list;
                if (_processors.TryGetValue(topic, out list) && list.Count == 0)
                {
                    _processors.Remove(topic);
                    _connection.Unsubscribe(topic);
                }
            }
        }

        /// <summary>
        /// Takes the processor off the topic and leaves the topic subscribed at the broker.
        /// </summary>
        public void RemoveProcessor(string topic, IMessageProcessor processor)
        {
            lock (SyncObj)
            {
                List<IMessageProcessor> list;
                if (_processors.TryGetValue(topic, out list))
                {
                    list.Remove(processor);
                }
            }
        }

        /// <summary>
        /// Closes the connection and tells every processor; the next GetInstance connects anew.
        /// </summary>
        public static void Close()
        {
            List<IMessageProcessor> processors = new List<IMessageProcessor>();
            lock (SyncObj)
            {
                if (_instance == null)
                {
                    return;
                }
                _instance._connection.Close();
                foreach (List<IMessageProcessor> list in _instance._processors.Values)
                {
                    foreach (IMessageProcessor processor in list)
                    {
                        if (!processors.Contains(processor))
                        {
                            processors.Add(processor);
                        }
                    }
                }
                _instance = null;
            }
            foreach (IMessageProcessor processor in processors)
            {
                processor.OnEvent(EVENT_CLOSED);
            }
        }

        private void Dispatch(string topic, Message msg)
        {
            IMessageProcessor[] processors;
            lock (SyncObj)
            {
                List<IMessageProcessor> list;
                if (!_processors.TryGetValue(topic, out list))
                {
                    return;
                }
                processors = list.ToArray();
            }
            // One failing processor must not keep the message from the others.
            foreach (IMessageProcessor processor in processors)
            {
                try
                {
                    processor.ProcessMessage(msg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }
    }
}
