/*
 * Left-side WPF toolbar that forwards button clicks either to PageManager (main tab and current
 * page) or to one tracked plugin. HandlePluginStatus picks that plugin: it enables or disables the
 * module buttons and subscribes to the plugin's StatusChanged event. Through that event the Max
 * and Titlebar toggles follow changes the plugin reports. Write-only properties let the owner push
 * state into the toggle buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Brivalin.PowerSplitPanel;
using Brivalin.Plugin;
using Brivalin.Frame.Page;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// LeftToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class LeftToolBar : UserControl
    {
        /// <summary>
        /// Plugin that the module buttons act on and whose StatusChanged is handled; replaced on
        /// every HandlePluginStatus call and may be null.
        /// </summary>
        private BasePlugin curPlugin;

        /// <summary>
        /// Setting IsChecked in code does not raise Click, so pushing state here never toggles the
        /// page lock back.
        /// </summary>
        internal bool IsCheckedLock
        {
            set { btLock.IsChecked = value; }
        }
        internal bool IsCheckedNavigate
        {
            set { btNavigate.IsChecked = value; }
        }
        internal ShowHideMode SpTitleMode
        {
            // Only Show checks the button; any other mode unchecks it.
            set { btTitlebar.IsChecked = value == ShowHideMode.Show; }
        }
        internal ShowHideMode SpToolbarMode
        {
            set
            { }
        }
        internal bool IsCheckedModuleTitlebar
        {
            set { btModuleTitlebar.IsChecked = value; }
        }
        internal bool IsCheckedModuleToolbar
        {
            set
            { }
        }
        public LeftToolBar()
        {
            InitializeComponent();
            Loaded += LeftToolBar_Loaded;
        }

        private void LeftToolBar_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void SetNavIcon(bool navigateVisible)
        {

        }

        private void NavMenuItem_Click(object sender, RoutedEventArgs e)
        {
            PageManager.MainTab.NavigateVisible = !PageManager.MainTab.NavigateVisible;
        }

        private void ToolBar_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 闪烁Lock
        /// </summary>
        internal void BlinkLock()
        {
            Brivalin.Frame.Utils.WpfUtil.BlinkToggleButton(this.btLock);
        }

        /// <summary>
        /// A lock or a null plugin clears and disables the module buttons. Otherwise the buttons
        /// are enabled, seeded from the plugin's current state and wired to its status events.
        /// </summary>
        internal void HandlePluginStatus(bool isLock, BasePlugin plugin)
        {
            if (isLock || plugin == null)
            {
                ResetAllPluginButton();
                EnableAllPluginButton(false);
            }
            else
            {
                EnableAllPluginButton(true);
                btModuleTitlebar.IsChecked = plugin.TitleVisible;
                btModuleMax.IsChecked = plugin.IsMaxed;

                // The previous plugin is unhooked first. If the same plugin is passed twice, the
                // -= then += leaves exactly one subscription, so each event is handled once.
                if (curPlugin != null)
                {
                    curPlugin.StatusChanged -= plugin_StatusChanged;
                }
                plugin.StatusChanged += plugin_StatusChanged;
            }
            // Stored in both branches, so while locked the field still holds the plugin even
            // though its buttons are disabled.
            curPlugin = plugin;
        }

        private void EnableAllPluginButton(bool b)
        {
            btModuleTitlebar.IsEnabled = b;
            btModulePopup.IsEnabled = b;
            btModuleMax.IsEnabled = b;
            btModuleClose.IsEnabled = b;
        }

        /// <summary>
        /// Only the two toggle-style buttons carry checked state to clear.
        /// </summary>
        private void ResetAllPluginButton()
        {
            btModuleTitlebar.IsChecked = false;
            btModuleMax.IsChecked = false;
        }

        private void plugin_StatusChanged(object sender, StatusEventArgs e)
        {
            // Events from any plugin other than the current one are ignored, even if it is still
            // subscribed.
            if (sender == curPlugin)
            {
                switch (e.Type)
                {
                    case StatusType.Closed:
                        break;
                    case StatusType.Maxed:
                        // e.Data must be a boxed bool here; any other payload throws
                        // InvalidCastException.
                        btModuleMax.IsChecked = (bool)e.Data;
                        break;
                    case StatusType.TitleVisibleChanged:
                        btModuleTitlebar.IsChecked = (bool)e.Data;
                        break;
                    // Entering and leaving both just ask the main tab to recompute which plugin
                    // has focus.
                    case StatusType.MouseEnter:
                        PageManager.MainTab.FocusPluginChanged();
                        break;
                    case StatusType.MouseLeave:
                        PageManager.MainTab.FocusPluginChanged();
                        break;
                }
            }

        }

        private void btNavigate_Click(object sender, RoutedEventArgs e)
        {
            PageManager.MainTab.NavigateVisible = !PageManager.MainTab.NavigateVisible;
        }

        private void btLock_Click(object sender, RoutedEventArgs e)
        {
            PageManager.CurrentPage.IsLocked = !PageManager.CurrentPage.IsLocked;
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            PageManager.ShowFavEditer();
        }

        private void btSetAsStartup_Click(object sender, RoutedEventArgs e)
        {
            PageManager.SaveAsStartup();
        }

        private void btToMtf_Click(object sender, RoutedEventArgs e)
        {
            PageManager.MainTab.ToMtf();
        }

        private void btTitlebar_Click(object sender, RoutedEventArgs e)
        {
            // WPF flips IsChecked before Click fires, so checked means the title bar should now be
            // shown. .Value throws if the button is ever left indeterminate.
            if (btTitlebar.IsChecked.Value)
            {
                PageManager.MainTab.SpTitleMode = ShowHideMode.Show;
            }
            else
            {
                PageManager.MainTab.SpTitleMode = ShowHideMode.Hide;
            }
        }

        private void btToolbar_Click(object sender, RoutedEventArgs e)
        {

        }
        #region Button Module

        private void btModuleTitlebar_Click(object sender, RoutedEventArgs e)
        {
            // Each module handler skips a null or disposed plugin, for example one closed after it
            // was selected.
            if (curPlugin != null && !curPlugin.IsDisposed)
            {
                curPlugin.TitleVisible = !curPlugin.TitleVisible;
            }
        }

        private void btModuleToolbar_Click(object sender, RoutedEventArgs e)
        {
            if (curPlugin != null && !curPlugin.IsDisposed)
            {
                curPlugin.ToolbarVisible = !curPlugin.ToolbarVisible;
            }
        }

        private void btModulePopup_Click(object sender, RoutedEventArgs e)
        {
            if (curPlugin != null && !curPlugin.IsDisposed)
            {
                // Unlike the other module buttons, this one only sets popup on and never toggles
                // it off.
                curPlugin.IsPopup = true;
            }
        }

        private void btModuleMax_Click(object sender, RoutedEventArgs e)
        {
            if (curPlugin != null && !curPlugin.IsDisposed)
            {
                curPlugin.IsMaxed = !curPlugin.IsMaxed;
            }
        }

        private void btModuleClose_Click(object sender, RoutedEventArgs e)
        {
            if (curPlugin != null && !curPlugin.IsDisposed)
            {
                curPlugin.Close();
            }
        }
        #endregion
    }
}
