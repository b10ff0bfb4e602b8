/*
 * Builds a flat list of Group leaves from PageHistoryManager.RecentList, taken from its end, where
 * each leaf restores its page in a new tab; InitHistory rebuilds the list and raises
 * PropertyChanged.
 */
using System.Collections.ObjectModel;
using Brivalin.Frame.Page;

namespace Brivalin.Frame.UI.ViewModel
{
    /// <summary>
    /// Recently closed pages, latest first; a page opens again in a new tab.
    /// </summary>
    public class HistoryViewModel : ViewModelBase
    {
        public ObservableCollection<Group> Items { get; private set; } = new ObservableCollection<Group>();

        public void InitHistory()
        {
            ObservableCollection<Group> items = new ObservableCollection<Group>();
            for (int i = PageHistoryManager.RecentList.Count - 1; i >= 0; i--)
            {
                // page is declared inside the loop, so each leaf's lambda restores its own entry.
                BrivalinPage page = PageHistoryManager.RecentList[i];
                items.Add(new Group(page.DisplayName, null, () => PageManager.RestorePageNew(true, page)));
            }
            Items = items;
            OnPropertyChanged("Items");
        }
    }
}
