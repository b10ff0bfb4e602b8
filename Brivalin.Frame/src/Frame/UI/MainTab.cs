/*
 * Builds the shell's main body in code and holds the open pages as TabItems, each hosting a
 * SplitPanel through a WindowsFormsHost. PageManager receives the live tab collection and this
 * instance, so other code can add, select and close pages. Tab selection changes refresh the left
 * toolbar's lock and plugin state. Login drives the lifecycle: Initialize applies the user's
 * settings and reopens the startup pages, and Clear closes every tab and hides the float window.
 * ToMtf and ToBrivalin switch the layout, and each acts only when the current style differs.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Brivalin.Frame.Language;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.UI.Windows;
using Brivalin.Frame.Utils;
using Brivalin.Plugin;
using Brivalin.PowerSplitPanel;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Body of the main window: header with the right menu, left toolbar, navigation panel, the page tabs
    /// (each a WindowsFormsHost around a SplitPanel) and the status bar; in Mtf style the float window
    /// carries the Mtf menus and the float navigation. On login it restores the user's startup pages.
    /// </summary>
    public class MainTab : UserControl, ILoginItem
    {
        private readonly TabControl tabs = new TabControl();
        private readonly LeftToolBar leftToolBar = new LeftToolBar();
        private readonly NavigatePanel navigatePanel;
        private readonly FloatNavigatePanel floatNavigatePanel;
        private readonly TextBlock statusBar = new TextBlock();
        /// <summary>
        /// Starts as Brivalin, so the first ToMtf call is the one that acts; only ToMtf and
        /// ToBrivalin change it.
        /// </summary>
        private LayoutStyle style = LayoutStyle.Brivalin;

        /// <summary>
        /// Created with this control and never replaced. Its Closing handler only hides it, so
        /// ShowHideMtfMenu shows the same window again.
        /// </summary>
        public FloatWindow _floatWin = new FloatWindow();

        public Window MainWindow { get; set; }

        public MainTab()
        {
            floatNavigatePanel = new FloatNavigatePanel();
            navigatePanel = new NavigatePanel();
            DockPanel floatRoot = new DockPanel();
            MtfTopNavigator top = new MtfTopNavigator();
            MtfBottomNavigator bottom = new MtfBottomNavigator();
            DockPanel.SetDock(top, Dock.Top);
            DockPanel.SetDock(bottom, Dock.Bottom);
            floatRoot.Children.Add(top);
            floatRoot.Children.Add(bottom);
            floatRoot.Children.Add(floatNavigatePanel);
            _floatWin.root.Children.Add(floatRoot);
            // Cancelling the close keeps the window reusable, since a WPF window that has really
            // closed cannot be shown again.
            _floatWin.Closing += (s, e) => { e.Cancel = true; _floatWin.Hide(); };

            Border header = new Border { Name = "titleBackground" };
            // Uses a resource reference rather than a fixed brush, so the header repaints when
            // ThemeResources swaps the merged theme dictionary.
            header.SetResourceReference(Border.BackgroundProperty, "scbBackground");
            // LastChildFill is off, so the only child, the right menu, stays at the right edge
            // instead of stretching across the header.
            DockPanel headerPanel = new DockPanel { LastChildFill = false };
            RightMenu rightMenu = new RightMenu();
            DockPanel.SetDock(rightMenu, Dock.Right);
            headerPanel.Children.Add(rightMenu);
            header.Child = headerPanel;

            DockPanel root = new DockPanel();
            DockPanel.SetDock(header, Dock.Top);
            DockPanel.SetDock(statusBar, Dock.Bottom);
            DockPanel.SetDock(leftToolBar, Dock.Left);
            DockPanel.SetDock(navigatePanel, Dock.Left);
            navigatePanel.Width = 220;
            // Order matters in a DockPanel. The header and status bar take full-width strips
            // first, then the toolbar sits to the left of the navigation panel, and the last
            // child, the tab control, fills what remains.
            root.Children.Add(header);
            root.Children.Add(statusBar);
            root.Children.Add(leftToolBar);
            root.Children.Add(navigatePanel);
            root.Children.Add(tabs);
            Content = root;

            tabs.SelectionChanged += (s, e) =>
            {
                // SelectionChanged bubbles up from selectors inside the tab contents, such as
                // lists and combo boxes; only the tab control's own changes refresh the toolbar.
                if (e.OriginalSource == tabs)
                {
                    SetBoxState();
                    FocusPluginChanged();
                }
            };
            // Shares the live item collection, so tabs added or removed here are exactly what
            // PageManager sees.
            PageManager.Items = tabs.Items;
            PageManager.MainTab = this;
            LoginHandler.Register(navigatePanel);
            LoginHandler.Register(this);
        }

        public TabItem SelectedTabItem
        {
            get { return tabs.SelectedItem as TabItem; }
            set { tabs.SelectedItem = value; }
        }

        public bool IsBrivalinStyle
        {
            get { return style == LayoutStyle.Brivalin; }
        }

        public bool IsMtfStyle
        {
            get { return style == LayoutStyle.Mtf; }
        }

        public bool NavigateVisible
        {
            get { return navigatePanel.Visibility == Visibility.Visible; }
            set
            {
                // Besides the panel, keeps the toolbar's navigate toggle and its icon in step with
                // the new value.
                navigatePanel.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                leftToolBar.IsCheckedNavigate = value;
                leftToolBar.SetNavIcon(value);
            }
        }

        public bool ToolbarVisible
        {
            get { return leftToolBar.Visibility == Visibility.Visible; }
            set { leftToolBar.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool StatusBarVisible
        {
            get { return statusBar.Visibility == Visibility.Visible; }
            set { statusBar.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public ShowHideMode SpTitleMode
        {
            get { return PageManager.SpTitleMode; }
            set
            {
                // PageManager keeps the value, and the toolbar gets a copy so its button matches.
                PageManager.SpTitleMode = value;
                leftToolBar.SpTitleMode = value;
            }
        }

        public ShowHideMode SpToolbarMode
        {
            get { return PageManager.SpToolbarMode; }
            set
            {
                PageManager.SpToolbarMode = value;
                leftToolBar.SpToolbarMode = value;
            }
        }

        public WindowsFormsHost CreateSPWithHost()
        {
            SplitPanel sp = new SplitPanel(1, 2, false);
            // The SplitPanel is shifted two pixels up and to the left inside its host.
            sp.Location = new System.Drawing.Point(-2, -2);
            WindowsFormsHost host = new WindowsFormsHost();
            host.Child = sp;
            return host;
        }

        public void AddTab()
        {
            // A plain new tab has no page id, so NewTab stores a null Tag.
            AddTab("New Page", "新页面");
        }

        public void AddTab(string viewName, string viewNameCN)
        {
            LanguageObjectNew header = new LanguageObjectNew();
            header.ViewName = viewName;
            header.ViewNameCN = viewNameCN;
            NewTab(null, header);
        }

        // A tab for a saved page; the id registers it as that page's single instance.
        public void AddTab(string id, string viewName, string displayName)
        {
            LanguageObjectNew header = new LanguageObjectNew();
            header.ViewName = viewName;
            // The same name serves both languages. The header is then overwritten with
            // displayName, so the tab shows that instead of the header's DisplayName.
            header.ViewNameCN = viewName;
            NewTab(id, header).Header = displayName;
        }

        private TabItem NewTab(string id, LanguageObjectNew header)
        {
            WindowsFormsHost host = CreateSPWithHost();
            TabItem tab = new TabItem { Header = header.DisplayName, Content = host, Tag = id };
            // Registration comes first because the next line looks the page up by this tab to
            // attach its header.
            PageManager.Register(tab, host.Child as SplitPanel);
            PageManager.Page(tab).TabHeader = header;
            tabs.Items.Add(tab);
            // Selecting the new tab raises SelectionChanged, which refreshes the toolbar for it.
            tabs.SelectedItem = tab;
            return tab;
        }

        public void RenameTab(string name)
        {
            // Does nothing when no tab is selected.
            if (SelectedTabItem != null)
            {
                SelectedTabItem.Header = name;
            }
        }

        public void CloseTab()
        {
            Close(SelectedTabItem);
        }

        public void CloseOtherTab()
        {
            TabItem keep = SelectedTabItem;
            // Iterates over a copy because Close removes from tabs.Items, and changing the live
            // collection while enumerating it throws.
            foreach (TabItem tab in new ArrayList(tabs.Items))
            {
                if (tab != keep)
                {
                    Close(tab);
                }
            }
        }

        public void CloseAllTab()
        {
            // Uses a copy, for the same reason as CloseOtherTab.
            foreach (TabItem tab in new ArrayList(tabs.Items))
            {
                Close(tab);
            }
        }

        private void Close(TabItem tab)
        {
            // A null tab is ignored, so CloseTab with nothing selected does nothing.
            if (tab != null)
            {
                // The tab leaves the control first, and then its page is dropped from PageManager.
                tabs.Items.Remove(tab);
                PageManager.Unregister(tab);
            }
        }

        // A popped-out page that comes back gets its tab again.
        public void PopBackTab(TabItem tab)
        {
            // Adds the tab only when it is missing, so a tab that never left is not listed twice;
            // it is selected either way.
            if (!tabs.Items.Contains(tab))
            {
                tabs.Items.Add(tab);
            }
            tabs.SelectedItem = tab;
        }

        public void BlinkLockButton()
        {
            leftToolBar.BlinkLock();
        }

        public void SetBoxState()
        {
            PageItem page = PageManager.CurrentPage;
            // With no current page, the lock reads false.
            bool locked = page != null && page.IsLocked;
            leftToolBar.IsCheckedLock = locked;
            leftToolBar.IsCheckedNavigate = NavigateVisible;
            leftToolBar.SpTitleMode = PageManager.SpTitleMode;
            // The lock state is also published as the app-wide resource isPageLock, which
            // ThemeResources first sets to false; this step is skipped when no WPF application
            // object exists.
            if (Application.Current != null)
            {
                Application.Current.Resources["isPageLock"] = locked;
            }
        }

        // The module toolbar follows the focused plugin of the current page.
        public void FocusPluginChanged()
        {
            PageItem page = PageManager.CurrentPage;
            // Only the first plugin of the focused control counts. The plugin stays null when
            // there is no page, split panel, focused control or plugin, or when that first entry
            // is not a BasePlugin.
            BasePlugin plugin = null;
            if (page != null && page.SplitPanel != null && page.SplitPanel.FocusControl != null)
            {
                ArrayList plugins = page.SplitPanel.FocusControl.GetIPlugins();
                plugin = plugins.Count > 0 ? plugins[0] as BasePlugin : null;
            }
            leftToolBar.HandlePluginStatus(page != null && page.IsLocked, plugin);
        }

        public void ToMtf()
        {
            // Guarded so a second call does nothing. The Mtf layout hides the toolbar and
            // navigation panel, which leaves page access to the float window.
            if (IsBrivalinStyle)
            {
                LayoutTrans.ToMtf(tabs);
                style = LayoutStyle.Mtf;
                leftToolBar.Visibility = Visibility.Collapsed;
                navigatePanel.Visibility = Visibility.Collapsed;
            }
        }

        public void ToBrivalin()
        {
            if (IsMtfStyle)
            {
                LayoutTrans.ToBrivalin(tabs);
                style = LayoutStyle.Brivalin;
                leftToolBar.Visibility = Visibility.Visible;
                // Navigation comes back visible when there is no user config, and otherwise
                // follows the user's AppVisible setting; going through NavigateVisible also resets
                // the toolbar toggle.
                NavigateVisible = PageManager.UserConfig == null || PageManager.UserConfig.Env.AppVisible;
            }
        }

        public void ShowHideMtfMenu()
        {
            if (_floatWin.IsVisible)
            {
                _floatWin.Hide();
            }
            else
            {
                // Owner is set only once, and only after the main window has loaded, because WPF
                // rejects as owner a window that has never been shown. With an owner set, the
                // float window stays above the main window.
                if (_floatWin.Owner == null && MainWindow != null && MainWindow.IsLoaded)
                {
                    _floatWin.Owner = MainWindow;
                }
                _floatWin.Show();
            }
        }

        public void HideMtfMenu()
        {
            _floatWin.Hide();
        }

        // After login: the user's settings, then the startup pages (the default ones while the user keeps them).
        public void Initialize()
        {
            // The float navigation is filled from the module catalogue even when there is no user
            // config.
            floatNavigatePanel.Initialize(ModuleManager.Config);
            UserConfig config = PageManager.UserConfig;
            // Without a user config the shell gets a single blank page and keeps its current look
            // and layout.
            if (config == null)
            {
                AddTab();
                return;
            }
            UserConfigEnv env = config.Env;
            // ThemeResources applies these values through its ThemeChanged and MainColorChanged
            // handlers.
            ThemeAndMainColor.Theme = env.Theme;
            ThemeAndMainColor.MainColor = env.MainColor;
            NavigateVisible = env.AppVisible;
            ToolbarVisible = env.ToolbarVisible;
            StatusBarVisible = env.StatusbarVisible;
            PageManager.SpBorderMode = env.ModuleBorder;
            SpTitleMode = env.ModuleTitle;
            SpToolbarMode = env.ModuleToolbar;

            // The default config's startup group is used only when the user chose it and a default
            // config exists. For example, UserDefaultStartup true with DefaultUserConfig null
            // falls back to the user's own group.
            GroupObject startup = config.UserDefaultStartup && PageManager.DefaultUserConfig != null
                ? PageManager.DefaultUserConfig.StartupGroup : config.StartupGroup;
            if (startup != null)
            {
                foreach (ItemObject item in startup.Items)
                {
                    // Each item opens in its own tab; FavViewModel.Open logs and skips an item
                    // that fails to load.
                    ViewModel.FavViewModel.Open(item);
                }
            }
            // If nothing opened (no startup group, no items, or every item failed), a blank tab
            // keeps the window from being empty.
            if (tabs.Items.Count == 0)
            {
                AddTab();
            }
            // The Mtf conversion runs after the tabs exist, since LayoutTrans works on the tab
            // control as it is filled.
            if (config.StartupStyle == LayoutStyle.Mtf)
            {
                ToMtf();
            }
            // Syncs the toolbar one last time with the selected page and the settings above.
            SetBoxState();
        }

        public void Clear()
        {
            // Counterpart of Initialize: every page is closed, and the float window is only hidden
            // so it can be shown again later.
            CloseAllTab();
            _floatWin.Hide();
        }
    }
}
