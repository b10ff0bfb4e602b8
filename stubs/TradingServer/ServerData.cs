// Stand-in for the trading server's database and feed publisher, shared by every I*DALServer stand-in here: the rows
// of TradingServerData.json (one array per row type, named as the type), kept in memory; replies go out on the bus.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.RN;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TradingServer
{
    public static class ServerData
    {
        public const string Ok = "0000";
        // The header code of a request the server cannot answer (unknown query or row).
        public const string Refused = "9999";

        private static readonly object sync = new object();
        private static readonly JObject file = ReadFile();
        private static readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();
        private static int lastId;

        private static JObject ReadFile()
        {
            using (Stream stream = typeof(ServerData).Assembly.GetManifestResourceStream("TradingServerData.json"))
            using (StreamReader reader = new StreamReader(stream))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        // The live rows of a type; callers hold the lock.
        private static List<T> Rows<T>()
        {
            object rows;
            if (!tables.TryGetValue(typeof(T), out rows))
            {
                JToken token = file[typeof(T).Name];
                rows = token == null ? new List<T>() : token.ToObject<List<T>>();
                tables[typeof(T)] = rows;
            }
            return (List<T>)rows;
        }

        // Copies (as the wire would carry them) of the rows that pass the filter and meet the condition, in its order.
        public static List<T> Find<T>(Condition condition, Func<T, bool> filter = null)
        {
            lock (sync)
            {
                IEnumerable<T> rows = Rows<T>().Where(filter ?? (r => true));
                return Copy(condition == null ? rows.ToList() : condition.Filter(rows));
            }
        }

        public static GalvefenMsg<List<T>> Select<T>(Condition condition)
        {
            return Reply(Find<T>(condition));
        }

        public static void Insert<T>(T row)
        {
            lock (sync)
            {
                Rows<T>().Add(Copy(row));
            }
        }

        // Writes the row's values over every row that meets the condition; gives how many there were.
        public static int Update<T>(T row, Condition condition)
        {
            string values = JsonConvert.SerializeObject(row);
            lock (sync)
            {
                List<T> rows = Rows<T>().Where(r => condition.Matches(r)).ToList();
                rows.ForEach(r => JsonConvert.PopulateObject(values, r));
                return rows.Count;
            }
        }

        public static T Copy<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        public static GalvefenMsg<T> Reply<T>(T body, string code = Ok)
        {
            GalvefenMsg<T> msg = new GalvefenMsg<T> { Body = body };
            msg.Header.Code = code;
            return msg;
        }

        public static GalvefenMsg<PResult> Result(bool success, string requestIdOrMsg)
        {
            return Reply(success ? new PResult { IsSuccess = true, Code = Ok, RequestId = requestIdOrMsg }
                : new PResult { IsSuccess = false, Code = Refused, Msg = requestIdOrMsg });
        }

        public static string NextId(string prefix)
        {
            return prefix + DateTime.Now.ToString("yyMMdd") + Interlocked.Increment(ref lastId).ToString("D6");
        }

        // Pushes a row or message to the subscribers of the topic, as GalvefenMsg<object> (the form OnDALData hands on).
        public static void Publish(string topic, object body)
        {
            Broker.Default.Publish(new Message { Destination = topic, MessageBody = Reply(body) });
        }
    }

    // The push side of a server connection: the topics the client subscribed, delivered from the bus to OnDALData.
    public abstract class PushServer
    {
        private readonly Connection connection = Broker.Default.Connect();

        public event OnDataDel OnDALData;

        protected void Subscribe(string[] topics)
        {
            foreach (string topic in topics)
            {
                connection.Subscribe(topic, Deliver);
            }
        }

        protected void Unsubscribe(string[] topics)
        {
            foreach (string topic in topics)
            {
                connection.Unsubscribe(topic);
            }
        }

        private void Deliver(Message msg)
        {
            OnDataDel handler = OnDALData;
            if (handler != null)
            {
                handler(msg.MessageBody);
            }
        }
    }

    // The Select(Condition) of a reference-data table.
    public abstract class RowServer<T>
    {
        public GalvefenMsg<List<T>> Select(Condition condition)
        {
            return ServerData.Select<T>(condition);
        }
    }
}
