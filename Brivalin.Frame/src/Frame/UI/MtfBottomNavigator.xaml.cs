/*
 * Offers one theme switch and one main-color switch, each for the option not currently active, and
 * applies the chosen option after closing the menu. Which buttons show is decided only when the
 * control loads, and the click handlers never change it.
 */
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.UI
{
public partial class MtfBottomNavigator : UserControl
{
public MtfBottomNavigator()
{
InitializeComponent();
this.Loaded += new RoutedEventHandler(MtfBottomNavigator_Loaded);
}

private void MtfBottomNavigator_Loaded(object sender, RoutedEventArgs e)
{
// With the Black theme active only the White switch shows; any other theme shows the Black switch.
if (ThemeAndMainColor.Theme == Theme.Black)
{
whiteTheme.Visibility = Visibility.Visible;
blackTheme.Visibility = Visibility.Collapsed;
}
else
{
whiteTheme.Visibility = Visibility.Collapsed;
blackTheme.Visibility = Visibility.Visible;
}
// Blushful active shows the Engaging switch; any other color shows the Blushful switch.
if (ThemeAndMainColor.MainColor == MainColor.Blushful)
{
engaging.Visibility = Visibility.Visible;
blushful.Visibility = Visibility.Collapsed;
}
else
{
engaging.Visibility = Visibility.Collapsed;
blushful.Visibility = Visibility.Visible;
}
}

private void whiteTheme_Click(object sender, RoutedEventArgs e)
{
PageManager.MainTab.HideMtfMenu();
ThemeAndMainColor.Theme = Theme.White;
}

private void blackTheme_Click(object sender, RoutedEventArgs e)
{
PageManager.MainTab.HideMtfMenu();
ThemeAndMainColor.Theme = Theme.Black;
}

private void engaging_Click(object sender, RoutedEventArgs e)
{
PageManager.MainTab.HideMtfMenu();
ThemeAndMainColor.MainColor = MainColor.Engaging;
}

private void blushful_Click(object sender, RoutedEventArgs e)
{
PageManager.MainTab.HideMtfMenu();
ThemeAndMainColor.MainColor = MainColor.Blushful;
}
}
}
