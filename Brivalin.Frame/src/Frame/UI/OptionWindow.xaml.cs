/*
 * Runs an options dialog that shows the current user settings and applies each change live as soon
 * as it is clicked. At construction it builds one radio button per theme and per main color, then
 * fills the other controls from PageManager.UserConfig. Each click handler pushes the choice into
 * the running app (ThemeAndMainColor, PageManager.MainTab or PageManager's Sp*Mode properties),
 * copies the resulting value back into UserConfig and raises needSaveUserConfig. The two
 * dictionaries let the shared click handlers map a generated button back to its key, and closing
 * the window hands persistence to PageManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.UI
{
    public partial class OptionWindow : Window
    {
        /// <summary>
        /// Set to true by every click handler below that writes into UserConfig.
        /// </summary>
        Boolean needSaveUserConfig = false;
        /// <summary>
        /// Filled by InitMainColor with each generated button and its key in
        /// ThemeAndMainColor.MainColors; read back by MainColor_Click.
        /// </summary>
        Dictionary<RadioButton, String> mainColorDic = new Dictionary<RadioButton, string>();
        Dictionary<RadioButton, String> themeDic = new Dictionary<RadioButton, string>();

        public OptionWindow()
        {
            InitializeComponent();

            // The three steps share one try, so an exception in InitTheme skips the main colors
            // and option values; it is logged and the window still opens.
            try
            {
                InitTheme();
                InitMainColor();
                InitOptionValue();
            }
            catch (Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }

            // The handler never sets e.Cancel, so closing always goes ahead after the save call
            // starts.
            this.Closing += OptionWindow_Closing;
        }

        private void OptionWindow_Closing(object sender, CancelEventArgs e)
        {
            PageManager.SaveFavConfigInThread();
        }

        /// <summary>
        /// Radio groups are set by checking one member; a config value matching no case leaves that
        /// group as the XAML declared it. A failure here is logged and leaves the remaining
        /// controls untouched.
        /// </summary>
        private void InitOptionValue()
        {
            try
            {
                appShow.IsChecked = PageManager.UserConfig.Env.AppVisible;
                sysToolbarShow.IsChecked = PageManager.UserConfig.Env.ToolbarVisible;
                sysStatusbarShow.IsChecked = PageManager.UserConfig.Env.StatusbarVisible;
                logoutSaveLayout.IsChecked = PageManager.UserConfig.Env.LogoutSaveLayout;

                switch (PageManager.UserConfig.Env.ModuleTitle)
                {
                    case ShowHideMode.Auto:
                        titleAuto.IsChecked = true;
                        break;
                    case ShowHideMode.Hide:
                        titleHide.IsChecked = true;
                        break;
                    case ShowHideMode.Show:
                        titleShow.IsChecked = true;
                        break;
                }

                switch (PageManager.UserConfig.Env.ModuleToolbar)
                {
                    case ShowHideMode.Auto:
                        toolbarAuto.IsChecked = true;
                        break;
                    case ShowHideMode.Hide:
                        toolbarHide.IsChecked = true;
                        break;
                    case ShowHideMode.Show:
                        toolbarShow.IsChecked = true;
                        break;
                }

                // Border is a single checkbox, so Auto shows as checked; if the user then clicks
                // it, borderShow_Click stores Show or Hide, and Auto is lost.
                switch (PageManager.UserConfig.Env.ModuleBorder)
                {
                    case ShowHideMode.Show:
                    case ShowHideMode.Auto:
                        borderShow.IsChecked = true;
                        break;
                    case ShowHideMode.Hide:
                        borderShow.IsChecked = false;
                        break;
                }

                // Any style other than Brivalin shows as Mtf.
                switch (PageManager.UserConfig.StartupStyle)
                {
                    case LayoutStyle.Brivalin:
                        startAsBrivalin.IsChecked = true;
                        break;
                    case LayoutStyle.Mtf:
                    default:
                        startAsMtf.IsChecked = true;
                        break;
                }

                useDefaultStartup.IsChecked = PageManager.UserConfig.UserDefaultStartup;

                // default layout
                if (PageManager.UserConfig.StartupGroup != null)
                {
                    startupContent.Text = XmlUtil.Serialize(PageManager.UserConfig.StartupGroup);
                }
            }
            catch (Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }
        }

        /// <summary>
        /// One button per key in ThemeAndMainColor.MainColors, coloured and labelled from that
        /// color's own ResourceDictionary entries.
        /// </summary>
        private void InitMainColor()
        {
            mainColorPanel.Children.Clear();

            foreach (String color in ThemeAndMainColor.MainColors.Keys)
            {
                RadioButton button = new RadioButton();
                ResourceDictionary dict = ThemeAndMainColor.MainColors[color];
                button.Template = (this.mainGrid.Resources["ctThemeRadioButton"] as ControlTemplate);
                button.Background = (dict["scbMainColorKeyColor"] as System.Windows.Media.Brush);
                button.Margin = new Thickness(2);
                button.ToolTip = dict["sMainColorDescription"] as String;

                // Only a key equal to the saved MainColor starts checked; if the saved value
                // matches no key, no button is checked.
                button.IsChecked = color == PageManager.UserConfig.Env.MainColor;
                button.Click += MainColor_Click;

                mainColorDic.Add(button, color);
                // These buttons have no GroupName, so WPF groups them by their parent panel; theme
                // and main-color buttons therefore form two separate exclusive groups.
                mainColorPanel.Children.Add(button);
            }
        }

        private void MainColor_Click(object sender, RoutedEventArgs e)
        {
            RadioButton button = sender as RadioButton;
            if (button != null)
            {
                if (mainColorDic.ContainsKey(button))
                {
                    string color = mainColorDic[button];
                    // The live color is reassigned only on change, but the config write and the
                    // flag happen even when the same button is clicked again.
                    if (color != ThemeAndMainColor.MainColor)
                    {
                        ThemeAndMainColor.MainColor = color;
                    }

                    PageManager.UserConfig.Env.MainColor = color;
                    needSaveUserConfig = true;
                }
            }
        }

        /// <summary>
        /// Same construction as InitMainColor, using the Themes dictionaries and their
        /// scbThemeKeyColor and sThemeDescription entries.
        /// </summary>
        private void InitTheme()
        {
            themePanel.Children.Clear();

            foreach (String theme in ThemeAndMainColor.Themes.Keys)
            {
                RadioButton button = new RadioButton();
                ResourceDictionary dict = ThemeAndMainColor.Themes[theme];
                button.Template = (this.mainGrid.Resources["ctThemeRadioButton"] as ControlTemplate);
                button.Background = (dict["scbThemeKeyColor"] as System.Windows.Media.Brush);
                button.Margin = new Thickness(2);
                button.ToolTip = dict["sThemeDescription"] as String;

                button.IsChecked = theme == PageManager.UserConfig.Env.Theme;
                button.Click += Theme_Click;

                themeDic.Add(button, theme);
                themePanel.Children.Add(button);
            }
        }

        private void Theme_Click(object sender, RoutedEventArgs e)
        {
            RadioButton button = sender as RadioButton;
            if (button != null)
            {
                if (themeDic.ContainsKey(button))
                {
                    string theme = themeDic[button];
                    if (theme != ThemeAndMainColor.Theme)
                    {
                        ThemeAndMainColor.Theme = theme;
                    }

                    PageManager.UserConfig.Env.Theme = theme;
                    needSaveUserConfig = true;
                }
            }
        }

        /// <summary>
        /// NavigateVisible is flipped only when it differs from the checkbox, and the config stores
        /// the state MainTab reports afterwards, not the checkbox value.
        /// </summary>
        private void appShow_Click(object sender, RoutedEventArgs e)
        {
            if (PageManager.MainTab.NavigateVisible != appShow.IsChecked.Value)
            {
                PageManager.MainTab.NavigateVisible = !PageManager.MainTab.NavigateVisible;
            }
            PageManager.UserConfig.Env.AppVisible = PageManager.MainTab.NavigateVisible;
            needSaveUserConfig = true;
        }

        private void sysToolbarShow_Click(object sender, RoutedEventArgs e)
        {
            // UserConfig records the value read back from MainTab, so it matches what MainTab
            // actually holds.
            PageManager.MainTab.ToolbarVisible = sysToolbarShow.IsChecked.Value;
            PageManager.UserConfig.Env.ToolbarVisible = PageManager.MainTab.ToolbarVisible;
            needSaveUserConfig = true;
        }

        private void sysStatusbarShow_Click(object sender, RoutedEventArgs e)
        {
            PageManager.MainTab.StatusBarVisible = sysStatusbarShow.IsChecked.Value;
            PageManager.UserConfig.Env.StatusbarVisible = PageManager.MainTab.StatusBarVisible;
            needSaveUserConfig = true;
        }

        /// <summary>
        /// Maps the checkbox's two states to Show or Hide; this handler never produces Auto.
        /// </summary>
        private void borderShow_Click(object sender, RoutedEventArgs e)
        {
            if (borderShow.IsChecked.Value)
            {
                PageManager.SpBorderMode = ShowHideMode.Show;
            }
            else
            {
                PageManager.SpBorderMode = ShowHideMode.Hide;
            }
            PageManager.UserConfig.Env.ModuleBorder = PageManager.SpBorderMode;
            needSaveUserConfig = true;
        }

        private void logoutSaveLayout_Click(object sender, RoutedEventArgs e)
        {
            PageManager.UserConfig.Env.LogoutSaveLayout = logoutSaveLayout.IsChecked.Value;
            needSaveUserConfig = true;
        }

        /// <summary>
        /// Shared by the three title radio buttons; any sender other than titleShow or titleHide is
        /// treated as Auto.
        /// </summary>
        private void titleShow_Click(object sender, RoutedEventArgs e)
        {
            if (sender == titleShow)
            {
                PageManager.SpTitleMode = ShowHideMode.Show;
            }
            else if (sender == titleHide)
            {
                PageManager.SpTitleMode = ShowHideMode.Hide;
            }
            else
            {
                PageManager.SpTitleMode = ShowHideMode.Auto;
            }

            PageManager.UserConfig.Env.ModuleTitle = PageManager.SpTitleMode;
            needSaveUserConfig = true;
        }

        /// <summary>
        /// Same three-way mapping as titleShow_Click, applied to SpToolbarMode and ModuleToolbar.
        /// </summary>
        private void toolbarShow_Click(object sender, RoutedEventArgs e)
        {
            if (sender == toolbarShow)
            {
                PageManager.SpToolbarMode = ShowHideMode.Show;
            }
            else if (sender == toolbarHide)
            {
                PageManager.SpToolbarMode = ShowHideMode.Hide;
            }
            else
            {
                PageManager.SpToolbarMode = ShowHideMode.Auto;
            }

            PageManager.UserConfig.Env.ModuleToolbar = PageManager.SpToolbarMode;
            needSaveUserConfig = true;
        }

        /// <summary>
        /// Shared by both style buttons; a sender that is neither leaves StartupStyle unchanged but
        /// still sets the flag.
        /// </summary>
        private void startAsBrivalin_Click(object sender, RoutedEventArgs e)
        {
            if (sender == startAsBrivalin)
            {
                PageManager.UserConfig.StartupStyle = LayoutStyle.Brivalin;
            }
            else if (sender == startAsMtf)
            {
                PageManager.UserConfig.StartupStyle = LayoutStyle.Mtf;
            }
            needSaveUserConfig = true;
        }

        private void useDefaultStartup_Click(object sender, RoutedEventArgs e)
        {
            PageManager.UserConfig.UserDefaultStartup = useDefaultStartup.IsChecked.Value;
            needSaveUserConfig = true;
        }
    }
}
