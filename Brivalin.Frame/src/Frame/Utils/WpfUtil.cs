using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// WPF helpers of the shell: tree searches, modal windows, the lock-button blink and the main colour by index.
    /// </summary>
    public class WpfUtil
    {
        // Popup pages are restored at the saved Left/Top as they are, so nothing is added when saving.
        public const int WindowLocationExtraX = 0;
        public const int WindowLocationExtraY = 0;

        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = child == null ? null : Parent(child);
            while (parent != null && !(parent is T))
            {
                parent = Parent(parent);
            }
            return parent as T;
        }

        private static DependencyObject Parent(DependencyObject obj)
        {
            DependencyObject parent = (obj is Visual) ? VisualTreeHelper.GetParent(obj) : null;
            return parent ?? LogicalTreeHelper.GetParent(obj);
        }

        // Searches the visual tree (template parts included) below root for an element with that name.
        public static object FindName(string name, DependencyObject root)
        {
            FrameworkElement fe = root as FrameworkElement;
            if (fe != null && fe.Name == name)
            {
                return fe;
            }
            int count = (root is Visual) ? VisualTreeHelper.GetChildrenCount(root) : 0;
            for (int i = 0; i < count; i++)
            {
                object found = FindName(name, VisualTreeHelper.GetChild(root, i));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static bool? ShowDialogInCenterParent(Window window, Window parent)
        {
            if (parent != null && parent.IsLoaded)
            {
                window.Owner = parent;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            return window.ShowDialog();
        }

        public static void BlinkToggleButton(ToggleButton button)
        {
            DoubleAnimation blink = new DoubleAnimation(1, 0.2, TimeSpan.FromMilliseconds(200));
            blink.AutoReverse = true;
            blink.RepeatBehavior = new RepeatBehavior(3);
            button.BeginAnimation(UIElement.OpacityProperty, blink);
        }

        // Sets the main colour to the index-th of the known main colours.
        public static void ChangeColor(int index)
        {
            string color = ThemeAndMainColor.MainColors.Keys.ElementAtOrDefault(index);
            if (color != null)
            {
                ThemeAndMainColor.MainColor = color;
            }
        }
    }
}
