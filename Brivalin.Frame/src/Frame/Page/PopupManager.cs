/*
 * Moves a tab's WindowsFormsHost into a floating SubWindow and keeps a static dictionary from each
 * popped-out host to its PageItem. Popup adds the entry and hooks the window's Closing event. The
 * Closing handler removes the entry and then, depending on WindowCloseDispose, either unregisters
 * the tab or puts the host back into the main tab. RestorePage rebuilds a saved page in a new tab
 * and pops it out at its saved position.
 */
using Brivalin.Frame.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Brivalin.Frame.Page
{
    public class PopupManager
    {
        static Dictionary<WindowsFormsHost, PageItem> dic = new Dictionary<WindowsFormsHost, PageItem>();

        /// <summary>
        /// 退出程序时窗体是否销毁
        /// </summary>
        public static bool WindowCloseDispose { get; set; } 

        static PopupManager()
        {
            WindowCloseDispose = true;
        }

        public static PageItem GetPageItem(WindowsFormsHost host)
        {
            // Throws KeyNotFoundException when the host is not currently popped out.
            return dic[host];
        }

        public static void Clear()
        {
            foreach (var item in dic.Values)
            {
                // Unhooking first keeps subWindow_Closing from running, which would remove entries
                // from dic while its values are being enumerated and would also unregister or
                // re-dock each tab.
                item.HostWindow.Closing -= subWindow_Closing;
                item.HostWindow.Close();
            }

            dic.Clear();
        }

        public static Dictionary<WindowsFormsHost, PageItem> DataDic
        {
            get
            {
                return dic;
            }
        }

        /// <summary>
        /// 将TabItem弹出
        /// </summary>
        /// <param name="tabItem"></param>
        public static void Popup(TabItem tabItem, Func<object, EventArgs, bool> canAttached = null, Action<object, EventArgs> attached = null)
        {
            WindowsFormsHost host = tabItem.Content as WindowsFormsHost;
            PageItem page = PageManager.Page(tabItem);

            //取消锁定
            page.SplitPanel.SetLockedState(false);

            // Dictionary.Add throws if this host is already popped out, or if host is null because
            // the tab content was not a WindowsFormsHost.
            dic.Add(host, page);

            // The host is detached from the tab before it is handed to the window, because a WPF
            // element can have only one parent.
            tabItem.Content = null;

            SubWindow subWindow = new SubWindow();
            subWindow.SetContent(host);
            subWindow.SetHeader(page.TabHeader);
            subWindow.Show();
            subWindow.Closing += subWindow_Closing;

            // Drag-to-attach is wired only when both delegates are given; RestorePage passes
            // neither.
            if (canAttached != null && attached != null)
            {
                subWindow.LocationChanged += ((obj, e) =>
                {
                    // While the window is dragged it turns half transparent whenever canAttached
                    // reports a valid drop position; releasing the button at such a position calls
                    // attached.
                    if (canAttached(obj, e))
                    {
                        (obj as SubWindow).Opacity = 0.5;
                    }
                    else
                    {
                        (obj as SubWindow).Opacity = 1;
                    }
                });

                subWindow.PreviewMouseLeftButtonUp += ((obj, e) =>
                {
                    if (canAttached(obj, e))
                        attached(obj, e);
                    else
                        (obj as SubWindow).Opacity = 1;
                });
            }
            page.IsPopup = true;
            page.HostWindow = subWindow;
        }

        private static void subWindow_Closing(object sender, CancelEventArgs e)
        {
            SubWindow subWindow = sender as SubWindow;
            WindowsFormsHost host = subWindow.RemoveContent() as WindowsFormsHost;

            PageItem page = RemovePopup(host);

            TabItem tabItem = page.TabItem;
            // WindowCloseDispose is true unless it is changed, so by default closing the window
            // unregisters the page instead of returning it to the main tab.
            if (WindowCloseDispose)
            {
                PageManager.Unregister(tabItem);
            }
            else
            {
                page.IsPopup = false;
                tabItem.Content = host;
                PageManager.MainTab.PopBackTab(tabItem);
            }

            page.HostWindow = null;
        }

        private static void subWindow_Closed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 移除弹出序列,返回TabItem
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public static PageItem RemovePopup(WindowsFormsHost host)
        {
            var tabItem = dic[host];
            dic.Remove(host);
            return tabItem;
        }

        /// <summary>
        /// 复原自定义的布局到窗口
        /// </summary>
        /// <param name="brivalinPage"></param>
        public static void RestorePage(BrivalinPage brivalinPage)
        {
            var sp = PageManager.MainTab.CreateSPWithHost();
            TabItem tabItem = new TabItem();
            tabItem.Content = sp;
            PageManager.Register(tabItem, sp.Child as Brivalin.PowerSplitPanel.SplitPanel);
            var page = PageManager.Page(tabItem);
            page.TabHeader = brivalinPage;

            var plugins = LayoutHandler.Restore(page.SplitPanel, brivalinPage);
            for (int i = 0; i < plugins.Count; i++)
            {
                PageManager.AddPluginPage(plugins[i], page);
            }
            // Popup has to run before the saved position is applied, because it is what sets
            // page.HostWindow; brivalinPage.Location must be non-null, since the BrivalinPage
            // constructor does not create it.
            PopupManager.Popup(tabItem);
            page.HostWindow.Left = brivalinPage.Location.X;
            page.HostWindow.Top = brivalinPage.Location.Y;
            page.HostWindow.WindowState = brivalinPage.WindowState;
        }
    }
}
