using System;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Helper;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Foundation.Utils;
using System.Linq;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Model.Common;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Galvefen.Foundation.Condition;
using Brivalin.Common.Data;

namespace Brivalin.Common.Announce
{
    /// <summary>
    /// Keeps the same announcement objects in two places: a dictionary keyed by AnnouncementId for
    /// lookup and a list, newest first, for display.
    /// </summary>
    public class AnnouncementCache : IAnnouncementCache, IBaseData
    {
        
        /// <summary>
        /// 通知对象
        /// </summary>
        private Dictionary<decimal, YmAnnouncement> dic = new Dictionary<decimal, YmAnnouncement>();
        /// <summary>
        /// Newest first, because pushed announcements are inserted at index 0; Load may replace
        /// this list outright.
        /// </summary>
        private List<YmAnnouncement> list = new List<YmAnnouncement>();

        private IYmAnnouncementDALServer iymAnnouncementDALServer;

        /// <summary>
        /// Injected before Load is called; SelectYmAnnouncements uses this field, not a Spring
        /// lookup.
        /// </summary>
        public IYmAnnouncementDALServer IYmAnnouncementDALServer
        {
            get { return iymAnnouncementDALServer; }
            set { iymAnnouncementDALServer = value; }
        }

        /// <summary>
        /// Must be set before UpdateisRead, since both the read-mark query and the insert go
        /// through it.
        /// </summary>
        public IYmMarkAsReadAnnDALServer IYmMarkAsReadAnnDALServer
        {
            get;
            set;
        }

        /// <summary>
        /// Must be set before Load; it supplies the YM_MEM_INS_TYPE choices behind the role map.
        /// </summary>
        private IAdbChoices iAdbChoices;

        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }

        private List<Adbchoicesvalues> roleList;
        /// <summary>
        /// Rebuilt by Load each time it is called; Clear leaves it in place.
        /// </summary>
        private BidirectionalMapping<string, string> roleMap = new BidirectionalMapping<string, string>();

        #region IAnnouncementCache 成员

        public event SimpleInt SizeChanged;

        /// <summary>
        /// A push whose AnnouncementId is already in dic is ignored, so neither store gets it
        /// twice, which keeps dic and list in step.
        /// </summary>
        public void GetAnnouncement(YmAnnouncement announcement)
        {
            if (dic.ContainsKey(announcement.AnnouncementId))
            {
                return;
            }
            dic.Add(announcement.AnnouncementId, announcement);
            this.list.Insert(0, announcement);
            sizeChanged();
        }

        /// <summary>
        /// Counts unread items in the list, not in dic, so the list is the source of truth for the
        /// badge number.
        /// </summary>
        private void sizeChanged()
        {
            // Deferred LINQ query; it is only walked when a handler is attached.
            var a = list.Where(ymAnnouncement => !ymAnnouncement.isRead);
                if (SizeChanged != null)
                {
                    SizeChanged(a.Count());
                }
        }

        public List<YmAnnouncement> GetAll()
        {
            return list;
        }

        public int GetSize()
        {
           // Same count as the one sizeChanged raises; for example 5 cached with 2 read gives 3.
           return list.Where(ymAnnouncement => !ymAnnouncement.isRead).Count();
        }

        /// <summary>
        /// Empties both stores but raises no SizeChanged, so listeners keep their last count until
        /// the next change.
        /// </summary>
        public void Clear()
        {
            if (dic != null && dic.Count > 0)
            {
                dic.Clear();
            }
            if (list != null && list.Count > 0)
            {
                list.Clear();
            }
        }

        public void Load()
        {
            // Accounts of type "L" skip the server query and keep whatever the list already holds.
            if (!"L".Equals(LocalEnv.UserInfo.AccountType))
            {
                // Replaces the list instance, so a list reference handed out earlier by GetAll no
                // longer reflects the cache.
                list = SelectYmAnnouncements();
            }
            if (list != null && list.Count > 0)
            {
                foreach (YmAnnouncement ymAnnouncement1 in list)
                {
                    // Guards against ids already put into dic by an earlier push or load, since
                    // Add would throw.
                    if (!dic.ContainsKey(ymAnnouncement1.AnnouncementId))
                    {
                        dic.Add(ymAnnouncement1.AnnouncementId, ymAnnouncement1);
                    }
                }
            }
           

            roleList = iAdbChoices.GetAdbchoicesvalues("YM_MEM_INS_TYPE");
            roleMap = new BidirectionalMapping<string, string>();
            if (roleList != null)
            {
                foreach (Adbchoicesvalues item in roleList)
                {
                    roleMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }
        }
        public BidirectionalMapping<string, string> GetRoleMap()
        {
            return roleMap;
        }




        /// <summary>
        /// 查询所有消息
        /// </summary>
        /// <returns></returns>
        public List<YmAnnouncement> SelectYmAnnouncements()
        {
            // Any failure or rejected result header leaves this empty list, so callers never get
            // null.
            List<YmAnnouncement> ymAnnouncements = new List<YmAnnouncement>();

            try
            {
                Condition cd = new Condition();
                cd.TableName = "YmAnnouncement";
                // Only announcements whose TerminalType is "1" are loaded for this terminal.
                cd.AndCondition("TerminalType", "1");

                var a = iymAnnouncementDALServer.SelectExist(cd);
                // The false argument is passed through unchanged; the other queries here pass
                // true.
                if (WebServicesHelper.CheckResult(a.Header, false))
                {
                    ymAnnouncements = a.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return ymAnnouncements ?? (ymAnnouncements = new List<YmAnnouncement>());
        }

        /// <summary>
        /// 标记为已读
        /// </summary>
        /// <param name="ymAnnouncement"></param>
        /// <returns></returns>
        public bool UpdateisRead(YmAnnouncement ymAnnouncement)
        {
            bool isOk = false;
            bool b = false;
            // Users whose GALVEFENGroupType is "L" never write a read mark, so this returns false for
            // them.
            if (!LocalEnv.UserInfo.GALVEFENGroupType.Equals("L"))
            {

                // This local list hides the field of the same name until this if block ends; the
                // loop further down uses the cached list again.
                var list = SelectYmMarkAsReadAnns(ymAnnouncement.AnnouncementId);
                // Writes a mark when the server has none for this user, or when the cached copy is
                // still unread even though a server mark exists.
                if (list.Count == 0 || (dic.ContainsKey(ymAnnouncement.AnnouncementId) && dic[ymAnnouncement.AnnouncementId].isRead == false))
                {
                    YmMarkAsReadAnn ymMarkAsReadAnn = new YmMarkAsReadAnn();
                    ymMarkAsReadAnn.Account = LocalEnv.UserInfo.UserName;
                    ymMarkAsReadAnn.AnnouncementId = ymAnnouncement.AnnouncementId;
                    // The time is shifted by the server clock offset so the stamp follows server
                    // time, not local time.
                    ymMarkAsReadAnn.LastUpdateTime = DateTime.Now.Add(new TimeSpan(LocalParams.ADD_ServerTimeTicks)).ToString("yyyyMMdd HH:mm:ss");
                    b = Insert_YmMarkAsReadAnn(ymMarkAsReadAnn);
                }
            }

            if (b)
            {
                // An announcement missing from dic still counts as marked when the insert
                // succeeds; only the local flags and count are skipped.
                if (dic.ContainsKey(ymAnnouncement.AnnouncementId))
                {
                    dic[ymAnnouncement.AnnouncementId].isRead = true;
                    // Marks every list entry with this id; list and dic normally share the same
                    // objects, but this also catches separate copies.
                    foreach (var announce in list)
                    {
                        if (announce.AnnouncementId.Equals(ymAnnouncement.AnnouncementId))
                        {
                            announce.isRead = true;
                        }
                    }
                    sizeChanged();
                }
                isOk = true;
            }
            return isOk;
        }

        public List<YmAnnouncement> SelectYmAnnouncementsid(decimal id)
        {
            // This local lookup is never used; the query below calls the injected field through
            // this.
            IYmAnnouncementDALServer iymAnnouncementDALServer = SpringHelper.GetObject<IYmAnnouncementDALServer>("IYmAnnouncementDALServer");
            List<YmAnnouncement> ymAnnouncements = new List<YmAnnouncement>();

            try
            {
                Condition cd = new Condition();
                cd.TableName = "YmAnnouncement";
                cd.AndCondition("AnnouncementID", id);
                // Only rows whose expiry date is today or later match, compared as yyyyMMdd text
                // against the local date; an empty result is how callers tell a withdrawn or
                // expired announcement.
                cd.AndCondition("ExpiryDate", DateTime.Now.ToString("yyyyMMdd"), ConditionOperator.GreaterThanEqual);
                var a = this.iymAnnouncementDALServer.Select(cd);
                if (WebServicesHelper.CheckResult(a.Header, true))
                {
                    ymAnnouncements = a.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return ymAnnouncements ?? (ymAnnouncements = new List<YmAnnouncement>());
        }
        /// <summary>
        /// Returns true only when the insert returned a header that passes the check; exceptions
        /// are logged and count as failure.
        /// </summary>
        private bool Insert_YmMarkAsReadAnn(YmMarkAsReadAnn po)
        {
            bool isOk = false;
            try
            {
                var a = IYmMarkAsReadAnnDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(a.Header, true))
                {
                    isOk = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return isOk;
        }

        /// <summary>
        /// 查询所有标记已读的通知
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<YmMarkAsReadAnn> SelectYmMarkAsReadAnns(decimal id)
        {
            List<YmMarkAsReadAnn> ymMarkAsReadAnns = new List<YmMarkAsReadAnn>();
            try
            {
                Condition cd = new Condition();
                cd.TableName = "YmMarkAsReadAnn";
                cd.AndCondition("AnnouncementId", id);
                cd.AndCondition("ACCOUNT", LocalEnv.UserInfo.UserName);
                var a = IYmMarkAsReadAnnDALServer.Select(cd);
                if (WebServicesHelper.CheckResult(a.Header, true))
                {
                    ymMarkAsReadAnns = a.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return ymMarkAsReadAnns ?? (ymMarkAsReadAnns = new List<YmMarkAsReadAnn>());
        }

        /// <summary>
        /// Unloading is the same as Clear; it leaves the role map in place.
        /// </summary>
        public void UnLoad()
        {
            Clear();
        }

        #endregion
    }
}
