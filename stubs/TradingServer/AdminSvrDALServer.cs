// Stand-in for the trading server's admin service (Galvefen.DAL.Interface.AdminSvr.IAdminSvrDALServer): announcement
// topics pushed to OnDALData, and the administrator's side: publishing an announcement.
using Galvefen.DAL.Interface.AdminSvr;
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
    }
}
