/*
 * Tool bar control whose bindings resolve against a ToolBarViewModel it creates for itself once
 * its XAML is loaded.
 */
using Brivalin.Frame.UI.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Brivalin.Frame.UI.UserControls
{
    /// <summary>
    /// OpiToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class OpiToolBar : UserControl
    {
        public OpiToolBar()
        {
            InitializeComponent();
            this.DataContext = new ToolBarViewModel();
        }
    }
}
