/*
 * Subscribes an admin DAL server to announcement topics picked from the local user's group type,
 * then passes each announcement it receives to the AdminData event and the announcement cache.
 * Load hooks onAdminOrder to OnDALData, builds the topic list and subscribes it. UnLoad unhooks
 * the handler, unsubscribes the same list and clears it, so it expects Load to have run first.
 * Both properties are assigned from outside before Load is called.
 */
using Galvefen.DAL.Interface.AdminSvr;
using Galvefen.DAL.Interface;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;

namespace Brivalin.Common.Announce
{
    public class AnnounceHandler : IAnnounceHandler, IBaseData
    {
        public IAnnouncementCache IAnnouncementCache { get; set; }

        public IAdminSvrDALServer IAdminSvrDALServer { get; set; }

        public AnnounceHandler()
        {
         
        }

        public void onAdminOrder(object o)
        {
            // Only GalvefenMsg<object> messages with a YmAnnouncement body go on; all other messages
            // are dropped without notice.
            if (o is GalvefenMsg<object> msg)
            {
                // The pattern match both checks the body's type and casts it, so onAdminData
                // always gets a non-null announcement.
                if (msg.Body is YmAnnouncement ym)
                {
                    onAdminData(ym);
                }

            }
        }



        public event Action<YmAnnouncement> AdminData;
        private void onAdminData(YmAnnouncement ym)
        {
            // The cache is only updated when AdminData has at least one subscriber; with none, the
            // announcement is not kept.
            if (AdminData != null)
            {
                AdminData(ym);
                this.IAnnouncementCache.GetAnnouncement(ym);
            }
        }





        /// <summary>
        /// Shared between Load and UnLoad so that UnLoad unsubscribes exactly the topics Load
        /// subscribed.
        /// </summary>
        private List<string> _topics = new List<string>();

        public void Load()
        {
            if (IAdminSvrDALServer != null)
                IAdminSvrDALServer.OnDALData += onAdminOrder;

            _topics.Clear();
            string gtype = LocalEnv.UserInfo.GALVEFENGroupType;

            string topic = "";

        

            switch (gtype)
            {
                case "B":

                    // The "B" case replaces the list. For branch name N this gives three topics:
                    // YM.A.M, YM.A.C and YM.A.N.
                    _topics = new List<string>() {
                        "YM.A.M",
                        "YM.A.C"
                    };
                    topic = "YM.A." + LocalEnv.UserInfo.BranchName;
                    _topics.Add(topic);


                    break;
                case "C":

                    // The "C" case gives five topics. For branch N, group G and user U: YM.A.C,
                    // YM.A.R.N, YM.A.C.N.G, YM.A.C.N.G.U and YM.A.N.G.U.
                    _topics = new List<string>() {
                        "YM.A.C",
                        "YM.A.R."+LocalEnv.UserInfo.BranchName
                    };

                    topic = "YM.A.C." + LocalEnv.UserInfo.BranchName + "." + LocalEnv.UserInfo.GroupName;
                    _topics.Add(topic);

                    topic = "YM.A.C." + LocalEnv.UserInfo.BranchName + "." + LocalEnv.UserInfo.GroupName + "." + LocalEnv.UserInfo.UserName;
                    _topics.Add(topic);


                    topic = "YM.A." + LocalEnv.UserInfo.BranchName + "." + LocalEnv.UserInfo.GroupName + "." + LocalEnv.UserInfo.UserName;
                    _topics.Add(topic);
                    break;
                // The "L" case leaves after the handler is hooked, without subscribing anything.
                // Later, UnLoad unsubscribes an empty list.
                case "L":
                    return;
            }



            // Any group type other than "B", "C" or "L" reaches this point with the list still
            // cleared, so SubScribe gets an empty array.
            IAdminSvrDALServer.SubScribe(_topics.ToArray());
        }



        public void UnLoad()
        {
            IAdminSvrDALServer.OnDALData -= onAdminOrder;
            IAdminSvrDALServer.UnSubScribe(_topics.ToArray());
            _topics.Clear();
        }


    }
}
