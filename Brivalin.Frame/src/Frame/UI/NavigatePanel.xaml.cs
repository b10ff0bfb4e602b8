/*
 * Builds and runs a WPF navigation panel with three trees (favourites, pages, modules), an app
 * chooser and a quick-search box. Initialize reads app, workspace and module configuration into
 * TreeViewItems. It records each node's config object in allTreeItem and each node's template open
 * label in labelToTreeItem. The language switch, the search index and open-label clicks later read
 * these two maps. Double-clicks, open-label clicks, search picks and the favourites context menu
 * turn a node's Tag or a search item's Data into PageManager calls that open pages or modules or
 * edit the saved favourites.
 */
using Brivalin.Common;
using Brivalin.Frame.App;
using Brivalin.Frame.Language;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using NPinyin;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// NavigatePanel.xaml 的交互逻辑
    /// </summary>
    public partial class NavigatePanel : UserControl, IFavorite, ILoginItem, ILanguage
    {
        /// <summary>
        /// Delegate type that hands ReinitFavInDel to Dispatcher.BeginInvoke in Reinit.
        /// </summary>
        private delegate void ReinitFavDel();

        /// <summary>
        /// Maps the "openLabel" element in each node's template back to its node.
        /// RegisterOpenLabelClick fills it and openLabel_MouseLeftButtonDown reads it, so a click
        /// on a label that was never registered is ignored.
        /// </summary>
        private Dictionary<Label, TreeViewItem> labelToTreeItem;
        private List<TreeViewItem> labelListTreeItem;

        /// <summary>
        /// Maps each built node to the config object it shows, such as a group, item, page, module
        /// group or module. Set re-reads headers from these values and InitNavSearch builds the
        /// search index from them, so a node missing from this map neither changes language nor
        /// appears in search.
        /// </summary>
        private Dictionary<TreeViewItem, object> allTreeItem = new Dictionary<TreeViewItem, object>();

        public NavigatePanel()
        {
            // PageManager now holds this panel as its IFavorite.
            PageManager.IFavorite = this;
            labelToTreeItem = new Dictionary<Label, TreeViewItem>();
            labelListTreeItem = new List<TreeViewItem>();
            InitializeComponent();
            this.Initialized += NavigatePage_Initialized;

            // The placeholder is written with the shield on, so navSearch_TextChanged returns at
            // once instead of searching for "quick search...".
            shieldSearchTextChange = true;
            navSearch.Text = "quick search...";
            navSearch.SetResourceReference(TextBox.ForegroundProperty, "scbSplitPanelBorder");
            shieldSearchTextChange = false;
            // Keyboard focus and mouse capture both go through navSearchGotFocus. Losing keyboard
            // focus puts the placeholder back only when the box is empty.
            navSearch.GotKeyboardFocus += navSearch_GotKeyboardFocus;
            navSearch.GotMouseCapture += navSearch_GotMouseCapture;
            navSearch.LostKeyboardFocus += navSearch_LostKeyboardFocus;
        }

        /// <summary>
        /// Typed text stays as it is. Only an empty box gets the placeholder text and the dimmer
        /// foreground back.
        /// </summary>
        private void navSearchLostFocus()
        {
            if (string.IsNullOrEmpty(navSearch.Text))
            {
                shieldSearchTextChange = true;
                navSearch.Text = "quick search...";
                navSearch.SetResourceReference(TextBox.ForegroundProperty, "scbSplitPanelBorder");
                shieldSearchTextChange = false;
            }
        }

        private void navSearch_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            navSearchLostFocus();
        }

        private void navSearch_GotMouseCapture(object sender, MouseEventArgs e)
        {
            navSearchGotFocus();
        }

        private void navSearchGotFocus()
        {
            // The placeholder is recognised by its exact text, so a query that is literally "quick
            // search..." is also cleared on the next focus. Any other text is selected so that
            // typing replaces it.
            if (navSearch.Text.Equals("quick search..."))
            {
                navSearch.Text = "";
                navSearch.SetResourceReference(TextBox.ForegroundProperty, "scbAppHeaderForeground");
            }
            else
            {
                navSearch.SelectAll();
            }
        }

        private void navSearch_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            navSearchGotFocus();
        }

        private void NavigatePage_Initialized(object sender, EventArgs e)
        {
        }

        private void NavigatePage_Unloaded(object sender, RoutedEventArgs e)
        {
            LoginHandler.Unregister(this);
        }

        public void Reinit()
        {
            // BeginInvoke queues the rebuild on the control's dispatcher and returns at once.
            // Reinit can therefore be called off the UI thread, and the favourites tree changes
            // after Reinit has returned.
            this.Dispatcher.BeginInvoke(new ReinitFavDel(ReinitFavInDel));
        }

        private void ReinitFavInDel()
        {
            // Rebuilds favourites from PageManager.UserConfig.FavGroup: groups first, then loose
            // items. Each is built with isFav true, so pages get the "imgFavPage" icon.
            TreeViewItem tviFav = favTree;
            tviFav.Items.Clear();
            foreach (GroupObject groupConfig in PageManager.UserConfig.FavGroup.Groups)
            {
                InitPageGroup(groupConfig, tviFav, true);
            }

            foreach (ItemObject itemConfig in PageManager.UserConfig.FavGroup.Items)
            {
                InitPageItem(itemConfig, tviFav, true);
            }

            tviFav.Visibility = tviFav.Items.Count >= 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Links each app chooser entry to its AppConfigObject. Initialize rebuilds it, and the
        /// selection handler and Set read it.
        /// </summary>
        Dictionary<ComboBoxItem, AppConfigObject> appChooserItems = new Dictionary<ComboBoxItem, AppConfigObject>();
        private void navAppChooser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives null, and entries not in appChooserItems are ignored.
            // CurApp is set before the trees are rebuilt from PageManager.Config and
            // ModuleManager.Config, and the search index is rebuilt after them.
            ComboBoxItem cbiItem = navAppChooser.SelectedItem as ComboBoxItem;
            if (cbiItem != null && appChooserItems.ContainsKey(cbiItem))
            {
                AppConfigObject appConfig = appChooserItems[cbiItem];
                AppManager.CurApp = appConfig;

                Console.WriteLine("ModuleManager.Initialize: {0}", AppManager.CurApp.ModuleKey);
                Console.WriteLine("PageManager.Initialize: {0}", AppManager.CurApp.WorkspaceKey);
                Initialize(PageManager.Config, ModuleManager.Config);
                InitNavSearch();
            }
        }

        /// <summary>
        /// With several apps the trees are built indirectly. Selecting a combo entry raises
        /// navAppChooser_SelectionChanged, which sets CurApp and calls Initialize(wsConfig,
        /// moduleConfig). With one app the trees are built directly. InitNavSearch runs at the end
        /// in both paths.
        /// </summary>
        public void Initialize()
        {
            navAppChooser.Visibility = AppManager.IsMutiApps ? Visibility.Visible : Visibility.Collapsed;
            if (AppManager.IsMutiApps)
            {
                navAppChooser.Items.Clear();
                appChooserItems.Clear();
                ComboBoxItem cbiCurItem = null;
                foreach (AppConfigObject appEntry in AppManager.AppsConfig.List)
                {
                    ComboBoxItem cbiItem = new ComboBoxItem();
                    cbiItem.Content = appEntry.DisplayName;
                    navAppChooser.Items.Add(cbiItem);
                    appChooserItems.Add(cbiItem, appEntry);
                    if (AppManager.CurApp != null && AppManager.CurApp.Equals(appEntry))
                    {
                        cbiCurItem = cbiItem;
                    }
                }
                // Example: with three apps and CurApp equal to the second, SelectedItem becomes
                // the second entry. With CurApp null or matching none, SelectedIndex becomes 0.
                // Items.Clear has already dropped the old selection, so either assignment changes
                // the selection and raises SelectionChanged.
                if (cbiCurItem == null)
                {
                    navAppChooser.SelectedIndex = 0;
                }
                else
                {
                    navAppChooser.SelectedItem = cbiCurItem;
                }
            }
            else
            {
                Initialize(PageManager.Config, ModuleManager.Config);
            }

            InitNavSearch();
        }

        public void Initialize(WorkspaceConfig wsConfig, ModuleConfig moduleConfig)
        {
            // The page tree and allTreeItem are cleared before anything is rebuilt. ReinitFavInDel
            // then runs synchronously here, so the favourite nodes re-enter the freshly cleared
            // map.
            pageTree.Items.Clear();
            allTreeItem.Clear();
            List<TreeViewItem> labelListItem = new List<TreeViewItem>();
            ReinitFavInDel();
            foreach (GroupObject groupConfig in wsConfig.Groups)
            {
                // Top-level workspace groups go straight into pageTree with no allTreeItem entry
                // and no open label. Their subgroups and items go through InitPageGroup and
                // InitPageItem.
                TreeViewItem tviGroup = new TreeViewItemWithIcon();
                tviGroup.Header = groupConfig.DisplayName;
                tviGroup.IsExpanded = groupConfig.IsExpanded;
                pageTree.Items.Add(tviGroup);
                foreach (GroupObject subGroup in groupConfig.Groups)
                {
                    InitPageGroup(subGroup, tviGroup, false);
                }

                foreach (ItemObject itemConfig in groupConfig.Items)
                {
                    InitPageItem(itemConfig, tviGroup, false);
                }
            }

            foreach (TreeViewItem item in labelListItem)
            {
                RegisterOpenLabelClick(item);
            }

            // Module groups hang from moduleTree through CreateModuleGroupItem, which recurses on
            // its own. The node it returns is not used further here.
            moduleTree.Items.Clear();
            foreach (ModuleGroupObject group in moduleConfig.AppModule)
            {
                TreeViewItem item = CreateModuleGroupItem(group, moduleTree);
            }

            // The page and module trees are shown only when they have at least one child.
            pageTree.Visibility = pageTree.Items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            favTree.Visibility = favTree.Items.Count >= 0 ? Visibility.Visible : Visibility.Collapsed;
            moduleTree.Visibility = moduleTree.Items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

            // Registers for language changes so that Set can re-label nodes. Clear undoes this.
            LanguageHandler.Instance.Registor(this);
        }

        /// <summary>
        /// Works depth-first. The group node is tagged, attached and registered, then its subgroups
        /// are built, then its modules become leaves with the "imgModule" icon and a double-click
        /// handler. Group and module tags are the config objects themselves, which is how
        /// OpenModuleOfTreeItem and tviModule_MouseDoubleClick tell them apart. The group is left
        /// expanded.
        /// </summary>
        private TreeViewItem CreateModuleGroupItem(ModuleGroupObject group, TreeViewItem parent)
        {
            TreeViewItem moduleGroupItem = new TreeViewItemWithIcon();
            moduleGroupItem.Header = group.DisplayName;
            allTreeItem.Add(moduleGroupItem, group);
            moduleGroupItem.Tag = group;
            parent.Items.Add(moduleGroupItem);
            // ApplyTemplate must run before RegisterOpenLabelClick, because the open label is
            // looked up by name in the applied template.
            moduleGroupItem.ApplyTemplate();
            RegisterOpenLabelClick(moduleGroupItem);
            foreach (ModuleGroupObject subGroup in group.Groups)
            {
                CreateModuleGroupItem(subGroup, moduleGroupItem);
            }

            foreach (ModuleObject module in group.Modules)
            {
                TreeViewItem moduleItem = new TreeViewItemWithIcon();
                moduleItem.Header = module.DisplayName;
                allTreeItem.Add(moduleItem, module);
                moduleItem.SetResourceReference(TreeViewItemWithIcon.IconProperty, "imgModule");
                moduleItem.MouseDoubleClick += tviModule_MouseDoubleClick;

                moduleGroupItem.Items.Add(moduleItem);
                moduleItem.Tag = module;
                moduleItem.ApplyTemplate();
                RegisterOpenLabelClick(moduleItem);
            }

            moduleGroupItem.IsExpanded = true;
            return moduleGroupItem;
        }

        /// <summary>
        /// Wraps CreateHeader with the module icon path.
        /// </summary>
        private object CreateModuleHeader(string p)
        {
            string imgSrc = @"./Resource/Icon/module.png";
            return CreateHeader(p, imgSrc);
        }

        /// <summary>
        /// Builds a DockPanel header: a 16x16 image docked left with a 2-unit right margin,
        /// followed by a centred label. The label takes the "treeViewItemHeader" template from this
        /// control's resources, and the `as` cast leaves the template null if that resource is not
        /// a ControlTemplate.
        /// </summary>
        private object CreateHeader(string p, string imgSrc)
        {
            DockPanel header = new DockPanel();

            Label content = new Label();
            content.Template = Resources["treeViewItemHeader"] as ControlTemplate;
            content.Content = p;
            content.VerticalAlignment = VerticalAlignment.Center;
            content.HorizontalAlignment = HorizontalAlignment.Center;

            Image img = new Image();
            // The icon path is passed as a relative URI.
            img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(imgSrc, UriKind.Relative));
            img.Width = 16;
            img.Height = 16;
            img.Margin = new Thickness(0, 0, 2, 0);
            DockPanel.SetDock(img, Dock.Left);
            header.Children.Add(img);
            header.Children.Add(content);
            return header;
        }

        /// <summary>
        /// Adds one node for an ItemObject under tviGroup and records it in allTreeItem. What the
        /// node carries depends on LayoutType. isFav picks the icon key: true gives "imgFavPage",
        /// false gives "imgPage". Any other LayoutType leaves a node with no Tag and no
        /// double-click handler.
        /// </summary>
        private void InitPageItem(ItemObject item, TreeViewItem tviGroup, bool isFav)
        {
            string imgkey = isFav ? "imgFavPage" : "imgPage";
            TreeViewItem tvi = new TreeViewItemWithIcon();
            tvi.Header = item.DisplayName;
            allTreeItem.Add(tvi, item);
            tvi.IsExpanded = item.IsExpanded;
            tviGroup.Items.Add(tvi);
            tvi.ApplyTemplate();
            RegisterOpenLabelClick(tvi);
            switch (item.LayoutType)
            {
                case LayoutType.Page:
                    tvi.SetResourceReference(TreeViewItemWithIcon.IconProperty, imgkey);
                    string layout = "";
                    // Zipped layouts hold base64 text in ZipContent. Plain layouts are taken from
                    // the Layout element's inner XML. Both must deserialize to a single
                    // BrivalinPage.
                    if (item.IsZip)
                    {
                        layout = ZipUtil.UnzipFromBase64(item.ZipContent);
                    }
                    else
                    {
                        layout = item.Layout.InnerXml;
                    }
                    // The page is deserialized once, while the tree is built. Its tag holds both
                    // the page, for opening, and the ItemObject, for deleting favourites.
                    BrivalinPage brivalinPage = XmlUtil.Deserialize<BrivalinPage>(layout);
                    PageTreeItemTag pageTag = new PageTreeItemTag();
                    pageTag.BrivalinPage = brivalinPage;
                    pageTag.Config = item;
                    tvi.Tag = pageTag;
                    tvi.MouseDoubleClick += tviPage_MouseDoubleClick;
                    break;
                case LayoutType.Workspace:
                    // A workspace entry becomes a node with one child per page. The child tags
                    // carry a BrivalinPage but no Config, so the delete command skips them.
                    BrivalinWorkspace workspace = XmlUtil.Deserialize<BrivalinWorkspace>(item.Layout.InnerXml);
                    // Each page of the workspace becomes its own child node. The workspace node
                    // keeps IsExpanded from the item.
                    foreach (BrivalinPage page in workspace.Pages)
                    {
                        TreeViewItem tviPage = new TreeViewItemWithIcon();
                        tviPage.Header = page.DisplayName;
                        allTreeItem.Add(tviPage, page);
                        tviPage.SetResourceReference(TreeViewItemWithIcon.IconProperty, imgkey);
                        PageTreeItemTag pageItemTag = new PageTreeItemTag();
                        pageItemTag.BrivalinPage = page;
                        tviPage.Tag = pageItemTag;
                        tviPage.MouseDoubleClick += tviPage_MouseDoubleClick;
                        tvi.Items.Add(tviPage);
                        tviPage.ApplyTemplate();
                        RegisterOpenLabelClick(tviPage);
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks favPage.png for favourites and page.png otherwise, then builds the header.
        /// </summary>
        private object CreatePageHeader(string p, bool isFav)
        {
            string imgSrc;
            if (isFav)
            {
                imgSrc = @"./Resource/Icon/favPage.png";
            }
            else
            {
                imgSrc = @"./Resource/Icon/page.png";
            }
            return CreateHeader(p, imgSrc);
        }

        /// <summary>
        /// Attaches the node to its parent before setting its header and template, then recurses.
        /// Nested groups come first, then items, and isFav is passed down so a whole favourites
        /// subtree uses the favourite icon.
        /// </summary>
        private void InitPageGroup(GroupObject subGroup, TreeViewItem tviGroup, bool isFav)
        {
            TreeViewItem tviSubGroup = new TreeViewItemWithIcon();
            tviGroup.Items.Add(tviSubGroup);
            tviSubGroup.Header = subGroup.DisplayName;
            allTreeItem.Add(tviSubGroup, subGroup);
            tviSubGroup.IsExpanded = subGroup.IsExpanded;
            tviSubGroup.ApplyTemplate();
            PageTreeItemTag pageTag = new PageTreeItemTag();
            pageTag.Config = subGroup;
            // A group tag carries Config but no BrivalinPage. Double-click ignores it, while the
            // open label opens every leaf page below it.
            tviSubGroup.Tag = pageTag;
            RegisterOpenLabelClick(tviSubGroup);
            foreach (GroupObject grougObj in subGroup.Groups)
            {
                InitPageGroup(grougObj, tviSubGroup, isFav);
            }

            foreach (ItemObject itemObj in subGroup.Items)
            {
                InitPageItem(itemObj, tviSubGroup, isFav);
            }
        }

        /// <summary>
        /// Hooks a node's template open label so that a left click opens the node's content. The
        /// template must already be applied. A null label would make Dictionary.Add throw
        /// ArgumentNullException, and registering the same label twice throws ArgumentException.
        /// </summary>
        private void RegisterOpenLabelClick(TreeViewItem tviPage)
        {
            Label label = FindOpenLabel(tviPage);
            labelToTreeItem.Add(label, tviPage);
            label.MouseLeftButtonDown += openLabel_MouseLeftButtonDown;
        }

        private Label FindOpenLabel(TreeViewItem item)
        {
            // Returns null when the template has no element named "openLabel" or that element is
            // not a Label.
            return item.Template.FindName("openLabel", item) as Label;
        }

        /// <summary>
        /// Empties and hides all three trees, stops language updates and clears allTreeItem.
        /// </summary>
        public void Clear()
        {
            favTree.Items.Clear();
            pageTree.Items.Clear();
            moduleTree.Items.Clear();
            favTree.Visibility = Visibility.Collapsed;
            pageTree.Visibility = Visibility.Collapsed;
            moduleTree.Visibility = Visibility.Collapsed;
            LanguageHandler.Instance.Unregistor(this);
            allTreeItem.Clear();
        }

        /// <summary>
        /// Reuses an open page by selecting its tab when PageManager already has an instance for
        /// this BrivalinPage. Otherwise it restores the page and registers PageManager.CurrentPage
        /// as that instance, which relies on RestorePage leaving the new page current. Group tags
        /// have no page, so a group double-click does nothing but is still marked handled.
        /// </summary>
        private void tviPage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = sender as TreeViewItem;
            if (item != null && item.Tag is PageTreeItemTag)
            {
                BrivalinPage brivalinPage = (item.Tag as PageTreeItemTag).BrivalinPage;
                if (brivalinPage != null)
                {
                    PageItem pageItem = PageManager.GetPageInstance(brivalinPage);
                    if (pageItem == null)
                    {
                        PageManager.RestorePage(true, brivalinPage);
                        PageManager.RegisterPageIntance(brivalinPage, PageManager.CurrentPage);
                    }
                    else
                    {
                        PageManager.MainTab.SelectedTabItem = pageItem.TabItem;
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same lookup-or-open pattern, keyed by module ID. The instance is registered
        /// only when AddModule reports success. Unlike the page handler, this one leaves Handled
        /// unset.
        /// </summary>
        private void tviModule_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = sender as TreeViewItem;
            if (item != null && item.Tag is ModuleObject)
            {
                string moduleKey = (item.Tag as ModuleObject).ID;

                PageItem pageItem = PageManager.GetPageInstance(moduleKey);
                if (pageItem == null)
                {
                    if (PageManager.AddModule(moduleKey, true))
                    {
                        PageManager.RegisterPageIntance(moduleKey, PageManager.CurrentPage);
                    }
                }
                else
                {
                    PageManager.MainTab.SelectedTabItem = pageItem.TabItem;
                }
            }
        }

        /// <summary>
        /// Dispatches on the clicked node's Tag. A PageTreeItemTag opens pages and anything else
        /// goes down the module path. A label with no registered node leaves the event unhandled.
        /// </summary>
        private void openLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BrivalinConsole.WriteLine("openLabel_MouseLeftButtonDown");
            Label label = sender as Label;
            if (labelToTreeItem.ContainsKey(label))
            {
                TreeViewItem item = labelToTreeItem[label];
                if (item.Tag is PageTreeItemTag)
                {
                    OpenPageOfTreeItem(item);
                }
                else
                {
                    OpenModuleOfTreeItem(item);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// A module group opens all its modules recursively and a module opens itself. Any other
        /// tag is ignored.
        /// </summary>
        private void OpenModuleOfTreeItem(TreeViewItem item)
        {
            if (item.Tag is ModuleGroupObject)
            {
                OpenModuleGroup(item.Tag as ModuleGroupObject);
            }
            else if (item.Tag is ModuleObject)
            {
                PageManager.AddModule((item.Tag as ModuleObject).ID);
            }
        }

        /// <summary>
        /// Works depth-first, so nested groups' modules open before the group's own. Example: group
        /// A holds subgroup B with module m2 and its own module m1, so m2 is added first, then m1.
        /// </summary>
        private void OpenModuleGroup(ModuleGroupObject moduleGroupObject)
        {
            foreach (ModuleGroupObject groupObj in moduleGroupObject.Groups)
            {
                OpenModuleGroup(groupObj);
            }

            foreach (ModuleObject moduleObj in moduleGroupObject.Modules)
            {
                PageManager.AddModule(moduleObj.ID);
            }
        }

        /// <summary>
        /// Nodes with children are recursed into, and only leaves are opened. A leaf whose tag has
        /// no BrivalinPage is skipped.
        /// </summary>
        private static void OpenPageOfTreeItem(TreeViewItem item)
        {
            // Example: a group holding two pages and an empty subgroup restores both pages. The
            // empty subgroup is a leaf whose tag has no page, so it is skipped.
            if (item.Items.Count > 0)
            {
                foreach (TreeViewItem subItem in item.Items)
                {
                    OpenPageOfTreeItem(subItem);
                }
            }
            else
            {
                // Unlike the double-click path, this path calls RestorePage(false, ...) and
                // neither looks up nor registers an existing instance.
                BrivalinPage page = (item.Tag as PageTreeItemTag).BrivalinPage;
                if (page != null)
                {
                    PageManager.RestorePage(false, page);
                }
            }
        }

        private void favTree_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// The favourites node found when the context menu last opened. deleteItem_Click acts on
        /// it.
        /// </summary>
        TreeViewItem rightClickTreeItem;

        /// <summary>
        /// Hit-tests favTree at the current mouse position, then uses WpfUtil.FindParent to go from
        /// the hit element up to its TreeViewItem. Errors are logged rather than rethrown.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                IInputElement ele = favTree.InputHitTest(Mouse.GetPosition(favTree));
                FrameworkElement fe = ele as FrameworkElement;
                rightClickTreeItem = WpfUtil.FindParent<TreeViewItem>(fe);
            }
            catch (Exception ex)
            {
                BrivalinConsole.WriteLine(ex);
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Only nodes whose tag has Config can be deleted, which means favourite groups and page
        /// items. Workspace child pages have no Config and are left alone. Errors are logged rather
        /// than rethrown.
        /// </summary>
        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rightClickTreeItem != null)
                {
                    PageTreeItemTag tag = rightClickTreeItem.Tag as PageTreeItemTag;
                    if (tag != null && tag.Config != null)
                    {
                        bool canDelete = false;
                        GroupObject favGroup = PageManager.UserConfig.FavGroup;
                        // A group is removed from FavGroup.Groups. An item is removed from
                        // FavGroup.Items and from the Items of each direct subgroup of FavGroup.
                        // List.Remove just returns false when the object is not present. The node
                        // then leaves its parent, and the favourites are saved through
                        // PageManager.SaveFavConfigInThread.
                        if (tag.Config is GroupObject)
                        {
                            favGroup.Groups.Remove(tag.Config as GroupObject);
                            canDelete = true;
                        }
                        else if (tag.Config is ItemObject)
                        {
                            ItemObject item = tag.Config as ItemObject;
                            favGroup.Items.Remove(item);
                            foreach (GroupObject g in favGroup.Groups)
                            {
                                g.Items.Remove(item);
                            }

                            canDelete = true;
                        }

                        (rightClickTreeItem.Parent as TreeViewItem).Items.Remove(rightClickTreeItem);
                        PageManager.SaveFavConfigInThread();
                    }
                }
            }
            catch (Exception ex)
            {
                BrivalinConsole.WriteLine(ex);
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 多语言设置
        /// </summary>
        /// <param name="language"></param>
        public void Set(LanguageEnum language)
        {
            // Re-reads each header from its config object's DisplayName. Values of any other type
            // keep the header they were given at build time.
            foreach (TreeViewItem item in allTreeItem.Keys)
            {
                object data = allTreeItem[item];
                if (data is LanguageObject)
                {
                    item.Header = (data as LanguageObject).DisplayName;
                }
                else if (data is LanguageObjectNew)
                {
                    item.Header = (data as LanguageObjectNew).DisplayName;
                }
            }

            // App chooser entries are refreshed the same way from their AppConfigObject.
            foreach (ComboBoxItem item in appChooserItems.Keys)
            {
                AppConfigObject config = appChooserItems[item];
                item.Content = config.DisplayName;
            }
        }

        public bool IsExist()
        {
            return true;
        }

        /// <summary>
        /// The search index, rebuilt whole by InitNavSearch.
        /// </summary>
        private List<NavSearchItem> allSearchItem = new List<NavSearchItem>();
        /// <summary>
        /// Matches from the last query, in list box order, read by
        /// navSearchListBox_SelectionChanged.
        /// </summary>
        private List<NavSearchItem> searchResult = null;
        /// <summary>
        /// When true, navSearch_TextChanged returns without searching. Set it only around
        /// programmatic Text changes and reset it straight after.
        /// </summary>
        private bool shieldSearchTextChange = false;
        private void navSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            Console.WriteLine("****navSearch_TextChanged:" + navSearch.Text + ", will handle=" + shieldSearchTextChange);
            if (shieldSearchTextChange)
            {
                return;
            }
            navSearchListBox.Items.Clear();
            // A query that is empty after trimming clears the list and closes the popup.
            string content = navSearch.Text.Trim();
            if (string.IsNullOrEmpty(content))
            {
                navSearchPopup.IsOpen = false;
                return;
            }
            List<NavSearchItem> searchItems = new List<NavSearchItem>();
            HashSet<object> allItems = new HashSet<object>();
            // Matching uses string.Contains, which is ordinal and case-sensitive: "rde" matches
            // the key "Order" but "ORD" does not. When several search items share one Data object,
            // only the first match is kept, so the object shows once even if several of its keys
            // match.
            foreach (NavSearchItem searchItem in allSearchItem)
            {
                if (searchItem.Key.Contains(content))
                {
                    if (!allItems.Contains(searchItem.Data))
                    {
                        searchItems.Add(searchItem);
                        allItems.Add(searchItem.Data);
                    }
                }
            }

            // Each kept result is listed by its DisplayName. The popup opens only when something
            // matched, and the matches are saved for the selection handler.
            foreach (NavSearchItem searchItem in searchItems)
            {
                if (searchItem.Data is LanguageObjectNew)
                {
                    LanguageObjectNew obj = searchItem.Data as LanguageObjectNew;
                    navSearchListBox.Items.Add(obj.DisplayName);
                }
                else if (searchItem.Data is LanguageObject)
                {
                    LanguageObject obj = searchItem.Data as LanguageObject;
                    navSearchListBox.Items.Add(obj.DisplayName);
                }
            }

            navSearchPopup.IsOpen = searchItems.Count > 0;
            searchResult = searchItems;
        }

        /// <summary>
        /// Indexes only the ModuleObject and ItemObject values in allTreeItem, so groups and
        /// workspace child pages add nothing. NavSearchItem.Parse may turn one object into several
        /// entries. The old list is replaced whole, so this must run after the trees are rebuilt.
        /// </summary>
        private void InitNavSearch()
        {
            List<NavSearchItem> allNavSearchItem = new List<NavSearchItem>();
            foreach (object item in allTreeItem.Values)
            {
                if (item is ModuleObject)
                {
                    ModuleObject module = item as ModuleObject;
                    Console.WriteLine("InitNavSearch module: " + module.ViewName + " -- " + module.ViewNameCN);
                    allNavSearchItem.AddRange(NavSearchItem.Parse(module));
                }
                else if (item is ItemObject)
                {
                    ItemObject page = item as ItemObject;
                    Console.WriteLine("InitNavSearch page: " + page.ViewName + " -- " + page.ViewNameCN);
                    allNavSearchItem.AddRange(NavSearchItem.Parse(page));
                }
            }
            allSearchItem = allNavSearchItem;
        }

        private void navSearchListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the list box in navSearch_TextChanged can raise this handler with
            // SelectedIndex -1, which the check below skips. SelectedIndex is used directly as an
            // index into searchResult.
            navSearchPopup.IsOpen = false;
            Console.WriteLine("navSearchListBox_SelectionChanged: index=" + navSearchListBox.SelectedIndex);
            if (navSearchListBox.SelectedIndex >= 0 && searchResult != null)
            {
                // 搜索结果处理
                NavSearchItem item = searchResult[navSearchListBox.SelectedIndex];
                Console.WriteLine("will open: " + item.Name);
                // The chosen name is written into the box under the shield, so it does not start a
                // new search.
                shieldSearchTextChange = true;
                navSearch.Text = item.Name;
                shieldSearchTextChange = false;
                object obj = item.Data;  // 具体内容
                if (obj is ModuleObject)
                {
                    ModuleObject mo = obj as ModuleObject;
                    // Opens the module with the same flag used on double-click, but without an
                    // instance lookup.
                    PageManager.AddModule(mo.ID, true);
                }
                else if (obj is ItemObject)
                {
                    ItemObject io = obj as ItemObject;
                    string layout = "";
                    if (io.IsZip)
                    {
                        layout = ZipUtil.UnzipFromBase64(io.ZipContent);
                    }
                    else
                    {
                        layout = io.Layout.InnerXml;
                    }
                    // A workspace item restores each of its pages in order. Every other layout
                    // type is deserialized as one BrivalinPage. Neither path checks for an already
                    // open instance.
                    if (io.LayoutType == LayoutType.Workspace)
                    {
                        BrivalinWorkspace workspace = XmlUtil.Deserialize<BrivalinWorkspace>(io.Layout.InnerXml);
                        foreach (BrivalinPage page in workspace.Pages)
                        {
                            PageManager.RestorePage(true, page);
                        }
                    }
                    else
                    {
                        BrivalinPage brivalinPage = XmlUtil.Deserialize<BrivalinPage>(layout);
                        PageManager.RestorePage(true, brivalinPage);
                    }
                }
            }
        }
    }

    /// <summary>
    /// BrivalinPage is set on nodes that can be opened. Config holds the GroupObject or ItemObject
    /// used when deleting favourites. Either one can be null.
    /// </summary>
    public class PageTreeItemTag
    {
        public BrivalinPage BrivalinPage { get; set; }

        public object Config { get; set; }
    }
}
