using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Announce
{
    /// <summary>
    /// Client-side store of announcements for the logged-in user, with a running count of the
    /// unread ones.
    /// </summary>
    public interface IAnnouncementCache
    {
        void Load();
        void Clear();

        /// <summary>
        /// Despite its name, this adds the given announcement to the cache, and the parameter holds
        /// an announcement, not an account number.
        /// </summary>
        void GetAnnouncement(YmAnnouncement announcement);

        List<YmAnnouncement> GetAll();

        /// <summary>
        /// 标记为已读
        /// </summary>
        /// <param name="ymAnnouncement"></param>
        /// <returns></returns>
        bool UpdateisRead(YmAnnouncement ymAnnouncement);
        /// <summary>
        /// 当前通知数
        /// </summary>
        /// <returns></returns>
        int GetSize();
        /// <summary>
        /// Carries the number of unread announcements left after each change.
        /// </summary>
        event SimpleInt SizeChanged;
        /// <summary>
        /// 查询是否撤销
        /// </summary>
        /// <param name="id">消息id</param>
        /// <returns></returns>
        List<YmAnnouncement> SelectYmAnnouncementsid(decimal id);
        /// <summary>
        /// Announce Role的映射
        /// </summary>
        /// <returns></returns>
        BidirectionalMapping<string, string> GetRoleMap();
    }
}
