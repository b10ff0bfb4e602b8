// Stand-in for the adaptiveMQ2 message broker and its client connection: an in-process publish/subscribe bus.
// Topics are dot-separated; in a subscription "*" matches one level and "#" any number of levels (also none).
// Messages are delivered in order on the broker's own thread, as a client's receive thread would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using com.adaptiveMQ2.message;

namespace com.adaptiveMQ2.client
{
    public class Broker
    {
        public static readonly Broker Default = new Broker();

        private readonly List<Connection> connections = new List<Connection>();
        private readonly BlockingCollection<Message> queue = new BlockingCollection<Message>();

        public Broker()
        {
            Thread thread = new Thread(Deliver);
            thread.IsBackground = true;
            thread.Name = "adaptiveMQ2 broker";
            thread.Start();
        }

        public Connection Connect()
        {
            Connection connection = new Connection(this);
            lock (connections)
            {
                connections.Add(connection);
            }
            return connection;
        }

        internal void Disconnect(Connection connection)
        {
            lock (connections)
            {
                connections.Remove(connection);
            }
        }

        public void Publish(Message msg)
        {
            queue.Add(msg);
        }

        private void Deliver()
        {
            foreach (Message msg in queue.GetConsumingEnumerable())
            {
                Connection[] targets;
                lock (connections)
                {
                    targets = connections.ToArray();
                }
                foreach (Connection connection in targets)
                {
                    connection.Deliver(msg);
                }
            }
        }

        public static bool Matches(string pattern, string topic)
        {
            return Matches(pattern.Split('.'), 0, topic.Split('.'), 0);
        }

        private static bool Matches(string[] pattern, int i, string[] topic, int j)
        {
            if (i == pattern.Length)
            {
                return j == topic.Length;
            }
            if (pattern[i] == "#")
            {
                for (int k = j; k <= topic.Length; k++)
                {
                    if (Matches(pattern, i + 1, topic, k))
                    {
                        return true;
                    }
                }
                return false;
            }
            return j < topic.Length && (pattern[i] == "*" || pattern[i] == topic[j]) && Matches(pattern, i + 1, topic, j + 1);
        }
    }

    public class Connection
    {
        private readonly Broker broker;
        private readonly Dictionary<string, Action<Message>> subscriptions = new Dictionary<string, Action<Message>>();

        internal Connection(Broker broker)
        {
            this.broker = broker;
        }

        public void Subscribe(string topic, Action<Message> listener)
        {
            lock (subscriptions)
            {
                subscriptions[topic] = listener;
            }
        }

        public void Unsubscribe(string topic)
        {
            lock (subscriptions)
            {
                subscriptions.Remove(topic);
            }
        }

        public void Close()
        {
            broker.Disconnect(this);
            lock (subscriptions)
            {
                subscriptions.Clear();
            }
        }

        internal void Deliver(Message msg)
        {
            List<Action<Message>> listeners = new List<Action<Message>>();
            lock (subscriptions)
            {
                foreach (KeyValuePair<string, Action<Message>> pair in subscriptions)
                {
                    if (msg.Destination != null && Broker.Matches(pair.Key, msg.Destination))
                    {
                        listeners.Add(pair.Value);
                    }
                }
            }
            foreach (Action<Message> listener in listeners)
            {
                try
                {
                    listener(msg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }
    }
}
