/*
 * Provides a back-to-Brivalin button and a logout button, each closing the menu after acting.
 */
using System.Windows;
using System.Windows.Controls;
using Brivalin.Common;
using Brivalin.Frame.Login;
using Brivalin.Frame.Page;

namespace Brivalin.Frame.UI
{
public partial class MtfTopNavigator : UserControl
{
public MtfTopNavigator()
{
InitializeComponent();
this.Loaded += new RoutedEventHandler(MtfTopNavigator_Loaded);
}

private void MtfTopNavigator_Loaded(object sender, RoutedEventArgs e)
{
// Account or group type C hides the back button on load; otherwise its visibility stays untouched.
if (LocalEnv.UserInfo.AccountType == "C" || LocalEnv.UserInfo.GALVEFENGroupType == "C")
{
setBackIsVisable(false);
}
}

public void setBackIsVisable(bool visable)
{
if (visable)
{
backToBrivalin.Visibility = Visibility.Visible;
}
else
{
// Hidden, unlike Collapsed, keeps the button's layout space.
backToBrivalin.Visibility = Visibility.Hidden;
}
}

private void backToBrivalin_Click(object sender, RoutedEventArgs e)
{
PageManager.MainTab.ToBrivalin();
PageManager.MainTab.HideMtfMenu();
}

private void logout_Click(object sender, RoutedEventArgs e)
{
LoginHandler.Clear();
PageManager.MainTab.HideMtfMenu();
}
}
}
