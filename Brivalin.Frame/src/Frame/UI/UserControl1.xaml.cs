/*
 * Code-behind for a WPF user control whose constructor builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// UserControl1.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl1 : UserControl
    {

        public UserControl1()
        {
            // Named elements from the XAML stay null until this call has run.
            InitializeComponent();
        }

        private void closeLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }
    }
}
