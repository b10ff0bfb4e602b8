/*
 * Turns the user's favourites group into a Group tree for binding, where each leaf restores a
 * saved page in a new tab. InitFavPage rebuilds the whole tree from PageManager.UserConfig every
 * time it is called, and Open restores a single saved item.
 */
using System;
using System.Collections.ObjectModel;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.UI.ViewModel
{
    /// <summary>
    /// Favourite pages of the user (UserConfig.FavGroup) as a tree; a page opens in a new tab.
    /// </summary>
    public class FavViewModel : ViewModelBase
    {
        public ObservableCollection<Group> Items { get; private set; } = new ObservableCollection<Group>();

        public void InitFavPage()
        {
            // A new collection replaces Items and PropertyChanged is raised explicitly, since the
            // private auto-property setter notifies no one.
            ObservableCollection<Group> items = new ObservableCollection<Group>();
            GroupObject fav = PageManager.UserConfig == null ? null : PageManager.UserConfig.FavGroup;
            // Without a user config or a favourites group, the tree becomes empty.
            if (fav != null)
            {
                // At every level, sub-groups come before loose items.
                foreach (GroupObject group in fav.Groups)
                {
                    items.Add(Add(group, null));
                }
                foreach (ItemObject item in fav.Items)
                {
                    items.Add(Add(item, null));
                }
            }
            Items = items;
            OnPropertyChanged("Items");
        }

        private static Group Add(GroupObject config, Group parent)
        {
            Group group = new Group(config.DisplayName, parent, null);
            foreach (GroupObject sub in config.Groups)
            {
                Add(sub, group);
            }
            foreach (ItemObject item in config.Items)
            {
                Add(item, group);
            }
            return group;
        }

        private static Group Add(ItemObject item, Group parent)
        {
            return new Group(item.DisplayName, parent, () => Open(item));
        }

        /// <summary>Opens a saved page (its layout, zipped or not) in the shell.</summary>
        internal static void Open(ItemObject item)
        {
            try
            {
                // Zipped items carry base64 gzip text, and others carry an XML element whose inner
                // XML is the page.
                string xml = item.IsZip ? ZipUtil.UnzipFromBase64(item.ZipContent) : item.Layout.InnerXml;
                PageManager.RestorePageNew(true, XmlUtil.Deserialize<BrivalinPage>(xml));
            }
            catch (Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }
        }
    }
}
