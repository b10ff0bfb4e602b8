/*
 * Main application window. Its constructor registers handlers and themes, builds the XAML content,
 * hooks window events and installs the thread mouse hook, whose left clicks on split panels are
 * forwarded to SplitPanel.SetForeEvent. Loading sets the tab box state and applies the theme
 * again, and closing uninstalls the hook and clears the login. Command handlers act on the main
 * tab depending on whether it is in Brivalin or Mtf style.
 */
namespace Brivalin.Frame {
    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms.Integration;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Brivalin.Common;
    using Brivalin.Common.SysLock;
    using Brivalin.Frame.Controller;
    using Brivalin.Frame.Language;
    using Brivalin.Frame.Login;
    using Brivalin.Frame.Page;
    using Brivalin.Frame.Tools;
    using Brivalin.Frame.UI;
    using Brivalin.Frame.Utils;
    using Brivalin.PowerSplitPanel;
    using Galvefen.Foundation.Utils;

    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window {
        public MainTab MainTab => mainTab;
        public Window1() {
            Ticker.PrintNow("Window1.new");
            Ticker.start("Window1.new");
            InitSkinManager();
            SplitViewInfoRegistrator.Register();
            HandlerController.Registor("LanguageHandler", LanguageHandler.Instance);
            ThemeAndMainColor.Init();
            MouseLeftButtonDown += Window1_MouseLeftButtonDown;
            // The named mainTab element exists only after InitializeComponent, so the MainWindow
            // assignments below must follow this call.
            InitializeComponent();
            try {
                // A missing or unreadable icon is only logged, and the window keeps its default
                // icon.
                Uri iconUri = new Uri(AppDomain.CurrentDomain.BaseDirectory + "./resources/MainForm.ico", UriKind.Absolute);
                Icon = BitmapFrame.Create(iconUri);
            } catch (Exception e) {
                BrivalinConsole.WriteLine(e);
            }
            mainTab.MainWindow = this;
            PageManager.MainWindow = this;
            Closing += Window1_Closing;
            Loaded += Window1_Loaded;
            Initialized += Window1_Initialized;

            // The handler is attached before the hook is installed, and the hook covers only the
            // constructing thread, which is the window's thread.
            MouseClickHook.MouseClick += MouseClickHook_MouseClick;
            try {
                MouseClickHook.Add();
            } catch (Exception e) {
                BrivalinConsole.WriteLine(e);
            }
            Ticker.end("Window1.new");
        }

        private void Window1_Initialized(object sender, EventArgs e) {
        }

        private void MouseClickHook_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            SplitPanel mSplitPanel = sender as SplitPanel;
            // The hook reports screen coordinates, and PointToClient converts them to the panel's
            // client coordinates; e.g. a click at screen (500, 300) on a panel whose client area
            // starts at (400, 200) gives (100, 100).
            System.Drawing.Point tmpleftDownmousePoint = mSplitPanel.PointToClient(new System.Drawing.Point(e.X, e.Y));

            mSplitPanel.SetForeEvent(tmpleftDownmousePoint.X, tmpleftDownmousePoint.Y);
        }

        [ReflectionPermissionAttribute(SecurityAction.Assert)]
        private void InitSkinManager() {
        }

        Border titleBackground;
        private void Window1_Loaded(object sender, RoutedEventArgs e) {
            Ticker.PrintNow("Window1_Loaded");
            mainTab.SetBoxState();
            // titleBackground is looked up only after loading, so before that
            // TitleBackgroundVisible has no effect.
            titleBackground = WpfUtil.FindName("titleBackground", this) as Border;
            // Assigning the current value to itself runs the Theme setter again now that the
            // window's elements exist.
            ThemeAndMainColor.Theme = ThemeAndMainColor.Theme;
        }
        internal bool TitleBackgroundVisible {
            set {
                if (titleBackground != null) {
                    if (value) {
                        titleBackground.Visibility = Visibility.Visible;
                    } else {
                        titleBackground.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void Window1_Closing(object sender, CancelEventArgs e) {
            // The window is hidden first, so it disappears before the hook removal, logout and
            // console closing run.
            Hide();
            try {
                MouseClickHook.Remove();
            } catch (Exception ex) {
                BrivalinConsole.WriteLine(ex);
            }

            LogHelper.Info($"Window1_Closing Logout");
            LoginHandler.Clear();
            // A separate console window, if one exists, is closed along with the main window.
            if (CustomConsole.Instance.IConsole != null) {
                (CustomConsole.Instance.IConsole as Window).Close();
            }
        }

        private void showMtfMenu_Executed(object sender, ExecutedRoutedEventArgs e) {
            // Each command handler acts only in the layout style it belongs to; in the other style
            // the command does nothing.
            if (mainTab.IsMtfStyle) {
                mainTab.ShowHideMtfMenu();
            }
        }

        private void newPage_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (mainTab.IsBrivalinStyle) {
                mainTab.AddTab();
            }
        }

        private void renameTab_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (mainTab.IsBrivalinStyle) {
            }
        }

        private void addToFav_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (mainTab.IsBrivalinStyle) {
                PageManager.ShowFavEditer();
            }
        }

        private void closeTab_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (mainTab.IsBrivalinStyle) {
                mainTab.CloseTab();
            }
        }

        private void showNav_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (mainTab.IsBrivalinStyle) {
                mainTab.NavigateVisible = !mainTab.NavigateVisible;
            }
        }

        private void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
        }

        private void lock_Executed(object sender, ExecutedRoutedEventArgs e) {
            SysLockCheck.Lock();
        }
    }
}
