/*
 * Code-behind for a menu control whose handlers read and write shared state held by the static
 * PageManager, ThemeAndMainColor and LanguageHandler. Each SubmenuOpened handler copies current
 * state into check marks and enabled flags just before its submenu shows, and the matching Click
 * handlers write the chosen value back. Initialize and Clear implement ILoginItem, and the
 * constructor registers the control with LoginHandler so it can be shown or hidden with the user's
 * name, role and time. The login handler loads two XML files from ./control into LocalEnv before
 * starting LoginHandler.
 */
namespace Brivalin.Frame.UI
{
	using System;
	using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using System.IO;
    using Brivalin.Frame.Page;
    using Brivalin.Frame.Tools;
    using Brivalin.PowerSplitPanel;
    using Brivalin.Frame.Language;
    using Brivalin.Frame.Utils;
    using Brivalin.Common;
	using Brivalin.Frame.Login;
	using DevExpress.XtraTab;
	using Brivalin.Common.EventHub;
	using Brivalin.Quariro.Utils.Constants;

    public partial class RightMenu : UserControl, ILoginItem
	{
		private SwMenuHandler swMenuHandler;
		public RightMenu()
        {
			// Registration comes before InitializeComponent and hands this control to LoginHandler
			// as an ILoginItem.
			LoginHandler.Register(this);
			InitializeComponent();
        }


        private void SetDevLookAndFeel(int index)
        {
			
		}

		private void m_Click(object sender, RoutedEventArgs e)
        {
		}

		private Dictionary<MenuItem, string> styleDic = new Dictionary<MenuItem, string>();

		/// <summary>
		/// Applies the color index through WpfUtil, then walks the open items and looks up the
		/// PageItem behind each TabItem; items that are not TabItems or have no PageItem are
		/// skipped.
		/// </summary>
		private void ChangeColor(int index)
        {
			WpfUtil.ChangeColor(index);
			foreach(var it in PageManager.Items)
            {
				TabItem tabitem = it as TabItem;
				if (tabitem != null)
                {
					PageItem item = PageManager.Page(tabitem);
					if (item!=null)
                    {
				    }

				}
			}
        }

        private Dictionary<MenuItem, string> mainColorDic = new Dictionary<MenuItem, string>();

 

        /// <summary>
        /// A console window is created only when none is attached to CustomConsole; it is stored
        /// there before showing, so a second click while one is attached does nothing.
        /// </summary>
        private void LoggerMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (CustomConsole.Instance.IConsole == null)
            {
                var consoleWindow = new ConsoleWindow();
                CustomConsole.Instance.IConsole = consoleWindow;
                consoleWindow.Show();
            }
        }
        private void layoutMenu_SubmenuOpened(object sender, RoutedEventArgs e)
        {
			showHideToolBar.IsChecked = PageManager.MainTab._floatWin.ToolBarVisibility==Visibility.Visible;
            showHideStatusBar.IsChecked = PageManager.MainTab.StatusBarVisible;


			// All three title items are cleared first so that at most one ends up checked; a mode
			// matching none of the cases leaves all three unchecked.
			titleAuto.IsChecked=titleHide.IsChecked=titleShow.IsChecked=false;
			switch (PageManager.SpTitleMode)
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

			toolbarAuto.IsChecked = toolbarHide.IsChecked = toolbarShow.IsChecked = false;
			switch (PageManager.SpToolbarMode)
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

			// The border is a single toggle: Auto counts as shown, so only Hide leaves it
			// unchecked.
			switch (PageManager.SpBorderMode)
			{
				case ShowHideMode.Auto:
				case ShowHideMode.Show:
					moduleBorder.IsChecked = true;
					break;
				case ShowHideMode.Hide:
					moduleBorder.IsChecked = false;
					break;
			}

			// Tab location can be chosen only for an unlocked page with a focused control; any
			// exception while reading the page or its focus control also disables the item.
			try
			{
				BlankControl item = PageManager.CurrentPage.SplitPanel.FocusControl;
				if (PageManager.CurrentPage.IsLocked || item == null)
				{
					moduleTabLocation.IsEnabled = false;
					return;
				}
				else
				{
					moduleTabLocation.IsEnabled = true;
					foreach (var it in new MenuItem[] { tabTop, tabLeft, tabRight, tabBottom })
					{
						// Each item's Tag holds a TabHeaderLocation name, and only the item whose
						// Tag text equals the focused control's TabLocation name gets the check.
						it.IsChecked = (item.TabLocation.ToString() ?? "").Equals(it.Tag.ToString());
					}
				}
			}
			catch( Exception ex)
			{
				moduleTabLocation.IsEnabled = false;
			}

		}

		/// <summary>
		/// Shared by the three title items: the sender picks the mode, an unknown sender keeps the
		/// current mode, and MainTab is written only when the mode actually changes.
		/// </summary>
		private void titleAuto_Click(object sender, RoutedEventArgs e)
		{
			ShowHideMode value = PageManager.SpTitleMode;
			if (sender == titleShow)
            {
				value = ShowHideMode.Show;
			}
			else if (sender == titleHide)
			{
				value = ShowHideMode.Hide;
			}
			else if (sender == titleAuto)
			{
				value = ShowHideMode.Auto;
			}

			if (value != PageManager.SpTitleMode)
            {
				PageManager.MainTab.SpTitleMode = value;
			} 
		}

		/// <summary>
		/// Same scheme as the title handler, for the toolbar mode.
		/// </summary>
		private void toolbarAuto_Click(object sender, RoutedEventArgs e)
        {
			ShowHideMode value = PageManager.SpToolbarMode;
			if (sender == toolbarShow)
			{
				value = ShowHideMode.Show;
			}
			else if (sender == toolbarHide)
			{
				value = ShowHideMode.Hide;
			}
			else if (sender == toolbarAuto)
			{
				value = ShowHideMode.Auto;
			}

			if (value != PageManager.SpToolbarMode)
			{
				PageManager.MainTab.SpToolbarMode = value;
			}
		}

		/// <summary>
		/// Maps the item's check state to Show or Hide; this handler never sets Auto.
		/// </summary>
		private void moduleBorder_Click(object sender, RoutedEventArgs e)
        {
            if (moduleBorder.IsChecked)
            {
				PageManager.SpBorderMode = ShowHideMode.Show;
            }
            else
            {
				PageManager.SpBorderMode = ShowHideMode.Hide;
			}
        }

		/// <summary>
		/// Flips the current page's lock, publishes the new state through the OnLocked event, then
		/// blinks the lock button.
		/// </summary>
		private void lockSplitPanel_Click(object sender, RoutedEventArgs e)
		{
			PageManager.CurrentPage.IsLocked=!PageManager.CurrentPage.IsLocked;

			EventHub.GetEvent<OnLocked>().Publish(PageManager.CurrentPage.IsLocked);

			PageManager.MainTab.BlinkLockButton();
		}

		private void showHideNav_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.NavigateVisible = !PageManager.MainTab.NavigateVisible;
		}

		private void pageMenu_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			lockSplitPanel.IsChecked = PageManager.CurrentPage.IsLocked;
		}

		private void newPage_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.AddTab();
		}

		private void newWindow_Click(object sender, RoutedEventArgs e)
		{
		}

		private void closeTab_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.CloseTab();
		}

		private void closeOtherTab_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.CloseOtherTab();
		}

		private void closeAllTab_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.CloseAllTab();
		}

		private void closeApp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.MainWindow.Close();
		}

		private void logout_Click(object sender, RoutedEventArgs e)
		{
			LoginHandler.Clear();
		}
        /// <summary>
        /// Order matters: workspace and module XML from ./control, resolved against the working
        /// directory, are stored in LocalEnv and the language is set to 中文 before
        /// LoginHandler.Initialize runs.
        /// </summary>
        private void login_Click(object sender, RoutedEventArgs e)
        {
            // StreamReader throws FileNotFoundException if the file is absent, so login does not
            // start.
            StreamReader sr = new StreamReader("./control/AppWorkspaces.xml");
            LocalEnv.SystemEnv.PutEnvironment(Constant.APPWORKSPACESKEY, sr.ReadToEnd());
            sr.Close();

            sr = new StreamReader("./control/AppModules.xml");
            LocalEnv.SystemEnv.PutEnvironment(Constant.APPMODULESKEY, sr.ReadToEnd());
            sr.Close();

            LanguageHandler.Instance.SetLanguage(LanguageEnum.中文);
            LoginHandler.Initialize();
        }

        private void addToFav_Click(object sender, RoutedEventArgs e)
		{
			PageManager.ShowFavEditer();
		}

		private void langCn_Click(object sender, RoutedEventArgs e)
		{
			LanguageHandler.Instance.SetLanguage(LanguageEnum.中文);
		}

		private void langEn_Click(object sender, RoutedEventArgs e)
		{
			LanguageHandler.Instance.SetLanguage(LanguageEnum.English);
		}

		private void langSubMenu_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			// A language other than these two leaves both check marks as they were.
			switch (LanguageHandler.CurrentLanguage)
			{
				case LanguageEnum.中文:
					langCn.IsChecked = true;
					langEn.IsChecked = false;
					break;
				case LanguageEnum.English:
					langCn.IsChecked = false;
					langEn.IsChecked = true;
					break;
			}
		}
        public void Initialize()
        {
            // BeginInvoke queues the update on this control's dispatcher at Background priority,
            // so it runs on the UI thread after pending higher-priority work and may be called
            // from another thread.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)delegate
            {
				loginMenu.Visibility = Visibility.Visible;
				optionMenuItem.Visibility = Visibility.Visible;
				userInfo.Text = LocalEnv.UserInfo.UserName;
				roleInfo.Header = LocalEnv.UserInfo.RoleName;
				// The time is the local clock plus the ADD_ServerTimeTicks offset, formatted as
				// two-digit day, abbreviated English month, year, two spaces, then 24-hour time;
				// since loginMenu_SubmenuOpened also calls Initialize, it is recomputed each time
				// that submenu opens.
				loginTime.Header = new DateTime(DateTime.Now.Ticks+LocalParams.ADD_ServerTimeTicks).ToString("dd MMM yyyy  HH:mm", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
			});
        }

		public void Clear()
        {
			// The whole login menu is hidden here; Initialize shows it again at the next login.
			loginMenu.Visibility = Visibility.Collapsed;
			optionMenuItem.Visibility = Visibility.Collapsed;
			// Clearing the text fields keeps the previous user's name, role and time from showing
			// after logout.
			userInfo.Text = "";
			roleInfo.Header = "";
			loginTime.Header = "";
		}

		private void toMtf_Click(object sender, RoutedEventArgs e)
		{
			PageManager.MainTab.ToMtf();
		}

		private void styleSubMenu_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			ClickStyleColor();
		}

		private void showHideStatusBar_Click(object sender, RoutedEventArgs e)
		{
			var isChecked = showHideStatusBar.IsChecked;
			PageManager.MainTab.StatusBarVisible = isChecked;
		}

		private void MainColor_Click(object sender, RoutedEventArgs e)
		{
			MenuItem item = sender as MenuItem;
			// Only items registered in mainColorDic change the main color; any other sender is
			// ignored.
			if (item != null && mainColorDic.ContainsKey(item))
            {
				ThemeAndMainColor.MainColor = mainColorDic[item];
            }
		}

		private void colorSubMenu_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			
		}

		private void setAsStartup_Click(object sender, RoutedEventArgs e)
        {
			PageManager.SaveAsStartup();
        }

		private void about_Click(object sender, RoutedEventArgs e)
        {
			AboutBox aboutBox = new AboutBox();
			WinFormUtil.ShowDialogInCenterParent(aboutBox, PageManager.MainTab.MainWindow);
		}

		private void mtfStyle_Click(object sender, RoutedEventArgs e)
		{
			// Returning early when Mtf is already the startup style avoids starting a save;
			// otherwise the new style is persisted through SaveFavConfigInThread.
			if (PageManager.UserConfig.StartupStyle == LayoutStyle.Mtf) return;
			PageManager.UserConfig.StartupStyle = LayoutStyle.Mtf;
			PageManager.SaveFavConfigInThread();
		}

		private void brivalinStyle_Click(object sender, RoutedEventArgs e)
		{
			if (PageManager.UserConfig.StartupStyle == LayoutStyle.Brivalin) return;
			PageManager.UserConfig.StartupStyle = LayoutStyle.Brivalin;
			PageManager.SaveFavConfigInThread();
		}

		private void showHideToolBar_Click(object sender, RoutedEventArgs e)
		{
			// The tool bar is collapsed rather than hidden when unchecked, so it gives up its
			// layout space.
			PageManager.MainTab._floatWin.ToolBarVisibility= showHideToolBar.IsChecked?Visibility.Visible:Visibility.Collapsed;
		}

		private void optionMenuItem_Click(object sender, RoutedEventArgs e)
		{
			OptionWindow option = new OptionWindow();
			WpfUtil.ShowDialogInCenterParent(option, PageManager.MainTab.MainWindow);
		}

		/// <summary>
		/// The opened and recent submenu events are forwarded unchanged to swMenuHandler.
		/// </summary>
		private void openedButton_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			swMenuHandler.openedButton_SubmenuOpened(sender, e);

		}

		private void recentButton_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			swMenuHandler.recentButton_SubmenuOpened(sender, e);
		}

		private void openedButton_SubmenuClosed(object sender, RoutedEventArgs e)
		{
			swMenuHandler.openedButton_SubmenuClosed(sender, e);
		}

		private void recentButton_SubmenuClosed(object sender, RoutedEventArgs e)
		{
			swMenuHandler.recentButton_SubmenuClosed(sender, e);
		}

		/// <summary>
		/// Shared by the four location items: the Tag text is parsed as a TabHeaderLocation name;
		/// Enum.Parse is case-sensitive and throws on empty or unknown text, and nothing changes
		/// when no control has focus.
		/// </summary>
		private void tabTop_Click(object sender, RoutedEventArgs e)
		{
			MenuItem item = sender as MenuItem;
			BlankControl blankControl = PageManager.CurrentPage.SplitPanel.FocusControl;
			if (blankControl != null)
			{
				blankControl.TabLocation = (TabHeaderLocation)Enum.Parse(typeof(TabHeaderLocation), item.Tag?.ToString() ?? "");
			}
		}

		private void loginMenu_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // Re-running Initialize refreshes the user, role and time entries whenever the login
            // submenu opens.
            Initialize();
        }

        private void styleWhite_Click(object sender, RoutedEventArgs e)
		{
			ThemeAndMainColor.Theme = Theme.White;
		}

		private void styleBlack_Click(object sender, RoutedEventArgs e)
		{
			ThemeAndMainColor.Theme = Theme.Black;
		}

		/// <summary>
		/// Any theme other than White checks the Black item.
		/// </summary>
		private void ClickStyleColor()
        {
			if (ThemeAndMainColor.Theme == Utils.Theme.White)
			{
				styleWhite.IsChecked = true;
				styleBlack.IsChecked = false;
			}
			else
            {
				styleWhite.IsChecked = false;
				styleBlack.IsChecked = true;
			}
		}
    }
}
