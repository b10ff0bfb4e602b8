// Stand-in for the trading server's admin service (Galvefen.DAL.Interface.AdminSvr.IAdminSvrDALServer): announcement
// topics pushed to OnDALData, and the administrator's side: publishing an announcement, or a message-centre or
// session-control notice on the bus.
using System.Collections.Generic;
using System.Linq;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using Galvefen.DAL.Interface.AdminSvr;
using Galvefen.Message;
using Galvefen.Model.DataManager.StaticData;

namespace TradingServer
{
    public class AdminSvrDALServer : PushServer, IAdminSvrDALServer
    {
        public void SubScribe(string[] topics)
        {
            Subscribe(topics);
        }

        public void UnSubScribe(string[] topics)
        {
            Unsubscribe(topics);
        }

        // Stores the announcement with the others and pushes it to the subscribers of the topic (e.g. "YM.A.C").
        public static void Announce(string topic, YmAnnouncement announcement)
        {
            ServerData.Insert(announcement);
            ServerData.Publish(topic, announcement);
        }

        // A notice of named fields, sent as the clients read it: field 3 of a MessageRecord holding the fields in
        // GALVEFENFeedMessage's ANI form (e.g. topic "GALVEFEN.<location>.SESSIONCONTROL.<user>.<session>").
        public static void Notify(string topic, IDictionary<string, string> fields)
        {
            MessageRecord record = new MessageRecord();
            record.setString(3, string.Join(GALVEFENFeedMessage.AniSeparator.ToString(), fields.Select(f => f.Key + "=" + f.Value)));
            Broker.Default.Publish(new Message { Destination = topic, MessageBody = record });
        }
    }
}
