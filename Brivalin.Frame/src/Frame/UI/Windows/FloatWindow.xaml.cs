/*
 * Code-behind for a WPF window that exposes its toolbar's visibility.
 */
using System.Windows;
using System.Windows.Controls;

namespace Brivalin.Frame.UI.Windows
{
    /// <summary>
    /// FloatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FloatWindow : Window
    {
        public FloatWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes toolBar directly, so it only works once InitializeComponent has created
        /// that element.
        /// </summary>
        public Visibility ToolBarVisibility
        {
            get{ return toolBar.Visibility; }
            set{ toolBar.Visibility=value; }
        }
    }
}
