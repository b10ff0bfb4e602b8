/*
 * Fills the opened-pages and recent-pages submenus from PageHistoryManager each time they open and
 * empties them when they close, so the entries always match the lists at that moment. Clicking an
 * opened page selects its tab, and clicking a recent page restores it through PageManager.
 */
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.Page;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Submenus of the opened pages (selects the tab) and of the recently closed pages (opens them again),
    /// filled when they open and emptied when they close.
    /// </summary>
    public class SwMenuHandler
    {
        public void openedButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            menu.Items.Clear();
            foreach (PageItem page in PageHistoryManager.OpenedList)
            {
                // Copied for each iteration, so each click selects its own page's tab; a page
                // without a tab header gets an empty caption.
                PageItem target = page;
                MenuItem item = new MenuItem { Header = page.TabHeader == null ? "" : page.TabHeader.DisplayName };
                item.Click += (s, a) => PageManager.MainTab.SelectedTabItem = target.TabItem;
                menu.Items.Add(item);
            }
        }

        public void recentButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            menu.Items.Clear();
            // Walks RecentList from its end, so the list's last entry becomes the top menu item.
            for (int i = PageHistoryManager.RecentList.Count - 1; i >= 0; i--)
            {
                BrivalinPage page = PageHistoryManager.RecentList[i];
                MenuItem item = new MenuItem { Header = page.DisplayName };
                item.Click += (s, a) => PageManager.RestorePageNew(true, page);
                menu.Items.Add(item);
            }
        }

        /// <summary>
        /// Clearing drops the items together with their click handlers and captured pages until the
        /// next opening.
        /// </summary>
        public void openedButton_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            (sender as MenuItem).Items.Clear();
        }

        public void recentButton_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            (sender as MenuItem).Items.Clear();
        }
    }
}
