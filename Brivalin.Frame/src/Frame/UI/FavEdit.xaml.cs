/*
 * Saves the current page as a favorite item, either in the root favorites group or in one of its
 * direct child folders, and can create a new folder along the way. The dialog keeps three pieces
 * of state: a name-to-group map, a pending folder made by the add-folder button, and a flag that
 * copies folder-combo text into that pending folder's names. The pending folder joins the
 * favorites tree at once. It is then kept and mapped, or removed, when the selection changes, when
 * add-folder is clicked again, and when the dialog closes. Saving serializes the current page
 * layout, zips it to Base64 and stores it in the chosen folder.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// FavEdit.xaml 的交互逻辑
    /// </summary>
    public partial class FavEdit : Window
    {
        /// <summary>
        /// Root favorites group; new folders are appended to its Groups list, so this dialog only
        /// ever creates one level of folders.
        /// </summary>
        GroupObject favGroup = PageManager.UserConfig.FavGroup;
        Dictionary<string, GroupObject> dic;
        /// <summary>
        /// Folder created by the add-folder button, already in favGroup.Groups but not yet in dic;
        /// null when none is pending.
        /// </summary>
        GroupObject newGroup = null;
        /// <summary>
        /// While true, edits to the folder combo text are written into newGroup's names.
        /// </summary>
        bool folderNameRtUpdate = false;

        public FavEdit()
        {
            dic = new Dictionary<string, GroupObject>();
            InitializeComponent();
            var fav = favGroup;

            cbFolder.Items.Add(fav.DisplayName);
            cbFolder.SelectedIndex = 0;
            // Keys are DisplayName values; Dictionary.Add throws ArgumentException if two child
            // folders share one display name.
            dic.Add(fav.DisplayName, fav);
            foreach (var item in fav.Groups)
            {
                dic.Add(item.DisplayName, item);
            }
            tbName.Text = PageManager.CurrentPage.TabItem.Header.ToString();


            this.Closing += FavEdit_Closing;
            this.Loaded += FavEdit_Loaded;
        }

        private void FavEdit_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbName.SelectAll();
        }

        private void FavEdit_Closing(object sender, CancelEventArgs e)
        {
            RemoveEmptyNewGroup();
        }

        private void RemoveEmptyNewGroup()
        {
            if (newGroup != null)
            {
                // A pending folder that was never named is dropped from the tree.
                if (string.IsNullOrEmpty(newGroup.ViewName))
                {
                    favGroup.Groups.Remove(newGroup);
                }
                else
                {
                    // A name that is already mapped makes the pending folder a duplicate: typing
                    // "Work" while "Work" exists removes the new folder, and items go to the
                    // existing one.
                    if (dic.ContainsKey(newGroup.ViewName))
                    {
                        favGroup.Groups.Remove(newGroup);
                    }
                    else
                    {
                        dic.Add(newGroup.ViewName, newGroup);
                    }
                }
            }
            // Cleared in every case, so later calls do nothing until the next add-folder click.
            newGroup = null;
        }

        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The flag is set only after newGroup has been assigned, so newGroup is non-null here.
            if (folderNameRtUpdate)
            {
                newGroup.ViewName = cbFolder.Text;
                newGroup.ViewNameCN = cbFolder.Text;
            }
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbName.Text))
            {
                MessageBox.Show("名称不能为空!");
                return;
            }
            if (string.IsNullOrEmpty(cbFolder.Text))
            {
                MessageBox.Show("创建位置不能为空!");
                return;
            }
            else
            {
                //创建新收藏
                var folder = newGroup != null && !string.IsNullOrEmpty(newGroup.ViewName) && !dic.ContainsKey(newGroup.ViewName) ? newGroup : null;
                if (folder == null)
                {
                    //获取收藏夹文件夹
                    if (dic.ContainsKey(cbFolder.Text))
                    {
                        folder = dic[cbFolder.Text];
                    }
                    else
                    {
                        //创建新收藏夹
                        folder = new GroupObject();
                        favGroup.Groups.Add(folder);
                        folder.ViewName = cbFolder.Text;
                        folder.ViewNameCN = cbFolder.Text;
                    }
                }
                // Items are matched by ViewName. On OK, every item with that name is removed
                // before the new one is added; on Cancel, nothing is saved and the dialog stays
                // open.
                if (folder.Items.Exists(b => b.ViewName == tbName.Text))
                {
                    MessageBoxResult m = MessageBox.Show("同文件夹下存在同名菜单，是否覆盖？", "提示", MessageBoxButton.OKCancel);
                    if (m == MessageBoxResult.OK)
                    {
                        folder.Items.RemoveAll(b => b.ViewName == tbName.Text);
                    }
                    else
                    {
                        return;
                    }
                }

                //创建新收藏菜单
                var item = new ItemObject();
                item.ViewName = tbName.Text;
                item.ViewNameCN = tbName.Text;
                item.LayoutType = LayoutType.Page;
                item.IsZip = true;
                var page = PageManager.CurrentPage.Layout();
                page.ViewName = item.ViewName;
                page.ViewNameCN = item.ViewNameCN;
                // The page takes the item's names before serialization, so the stored layout
                // carries the favorite name; the XML is zipped and Base64-encoded, which matches
                // IsZip being true.
                item.ZipContent = ZipUtil.ZipToBase64(XmlUtil.Serialize(page));
                folder.Items.Add(item);
                folder.IsExpanded = true;
                PageManager.MainTab.RenameTab(item.DisplayName);

                // Closing runs RemoveEmptyNewGroup, which adds a pending folder that was just used
                // to dic.
                this.Close();
            }

        }

        private void btAddFolder_Click(object sender, RoutedEventArgs e)
        {
            RemoveEmptyNewGroup();
            // Turned off before the text is cleared so that the clear cannot write into a group,
            // since newGroup is null at this point.
            folderNameRtUpdate = false;
            cbFolder.IsEditable = true;
            cbFolder.IsReadOnly = false;
            // Building the template creates the editable text part, so the focus and text changes
            // that follow apply to it.
            cbFolder.ApplyTemplate();
            cbFolder.Focus();
            cbFolder.Text = "";
            newGroup = new GroupObject();
            // Added to the tree right away; RemoveEmptyNewGroup later keeps it or removes it.
            favGroup.Groups.Add(newGroup);
            folderNameRtUpdate = true;
        }

        private void cbFolder_DropDownOpened(object sender, System.EventArgs e)
        {
            cbFolder.Items.Clear();
            var fav = favGroup;
            // The first entry is the application resource "s收藏夹", or an empty string if it is
            // missing; the child folders follow in list order, including any pending folder.
            cbFolder.Items.Add(Application.Current.Resources["s收藏夹"]?.ToString() ?? "");
            foreach (var item in fav.Groups)
            {
                cbFolder.Items.Add(item.DisplayName);
            }
        }

        private void cbFolder_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing an entry ends live naming and settles any pending folder.
            folderNameRtUpdate = false;
            RemoveEmptyNewGroup();
        }
    }
}
