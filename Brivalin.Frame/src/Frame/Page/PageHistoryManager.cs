/*
 * Keeps process-wide static lists of opened pages and of layouts taken from closed pages, and
 * notifies registered listeners after each change. OpenPage and ClosePage raise notifications;
 * ClearRecent empties the recent list without notifying anyone.
 */
using System.Collections.Generic;

namespace Brivalin.Frame.Page
{
    public class PageHistoryManager
    {
        #region 已打开
        private static List<PageItem> openedList = new List<PageItem>();
        public static List<PageItem> OpenedList
        {
            get { return openedList; }
        }
        #endregion

        #region 最近用过
        private static List<BrivalinPage> recentList = new List<BrivalinPage>();
        public static List<BrivalinPage> RecentList
        {
            get { return recentList; }
        }
        #endregion


        private static List<IPageHistoryListener> pageHistoryListeners = new List<IPageHistoryListener>();

        #region 打开
        public static void OpenPage(PageItem pageItem)
        {
            // There is no duplicate check, so opening the same item twice records it twice.
            openedList.Add(pageItem);
            foreach (var listener in pageHistoryListeners)
            {
                listener.OnOpenedAdd(pageItem);
            }
        }

        public static void ClosePage(PageItem pageItem)
        {
            // List.Remove drops only the first match and does nothing if the item is absent, but
            // listeners are still told it was removed.
            openedList.Remove(pageItem);
            foreach (var listener in pageHistoryListeners)
            {
                listener.OnOpenedRemove(pageItem);
            }

            var layout = pageItem.Layout();

            //清理动态加载的实例
            layout.ClearIntanceDic();

            // The layout's plugin instances were cleared just before this, so the recent list
            // keeps only the layout description; the list grows until ClearRecent is called.
            recentList.Add(layout);
            foreach (var listener in pageHistoryListeners)
            {
                listener.OnRecentAdd(layout);
            }
        }
        #endregion

        public static void AddListener(IPageHistoryListener listener)
        {
            if (!pageHistoryListeners.Contains(listener))
            {
                pageHistoryListeners.Add(listener);
            }
        }

        public static void RemoveListener(IPageHistoryListener listener)
        {
            pageHistoryListeners.Remove(listener);
        }

        public static void ClearRecent()
        {
            recentList.Clear();
        }
    }
}
