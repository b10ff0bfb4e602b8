/*
 * Gives every navigation tree item a control template built from a XAML string, which is parsed
 * once and shared. The Icon dependency property feeds the image in that template, and the header
 * shows through a ContentPresenter. The named label next to the header is the part that other code
 * looks up by name to open the item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Navigation tree item: expander, icon, header and the "openLabel" that opens the item (found by
    /// NavigatePanel in the template).
    /// </summary>
    public class TreeViewItemWithIcon : TreeViewItem
    {
        /// <summary>
        /// Defaults to null, which leaves the image empty.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(TreeViewItemWithIcon), new PropertyMetadata(null));

        /// <summary>
        /// The expander toggle shows only while the item has children and is bound two-way to
        /// IsExpanded. Child items, indented by 16, show only while the item is expanded, through
        /// the BooleanToVisibilityConverter declared in the panel resources.
        /// </summary>
        private const string TemplateXaml =
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' TargetType='TreeViewItem'>" +
            "<StackPanel><StackPanel.Resources><BooleanToVisibilityConverter x:Key='b2v'/></StackPanel.Resources>" +
            "<StackPanel Orientation='Horizontal'>" +
            "<ToggleButton Width='14' Content='+' IsChecked='{Binding IsExpanded, RelativeSource={RelativeSource TemplatedParent}}' Visibility='{Binding HasItems, RelativeSource={RelativeSource TemplatedParent}, Converter={StaticResource b2v}}'/>" +
            "<Image Width='16' Height='16' Source='{Binding Icon, RelativeSource={RelativeSource TemplatedParent}}'/>" +
            "<ContentPresenter ContentSource='Header' VerticalAlignment='Center' Margin='2,0'/>" +
            "<Label x:Name='openLabel' Content='&#x00BB;' Padding='4,0' Cursor='Hand'/>" +
            "</StackPanel>" +
            "<ItemsPresenter Margin='16,0,0,0' Visibility='{Binding IsExpanded, RelativeSource={RelativeSource TemplatedParent}, Converter={StaticResource b2v}}'/>" +
            "</StackPanel></ControlTemplate>";

        private static ControlTemplate template;

        public TreeViewItemWithIcon()
        {
            // Parsed on the first construction and then reused by every item; all instances share
            // the same template object.
            if (template == null)
            {
                template = (ControlTemplate)XamlReader.Parse(TemplateXaml);
            }
            Template = template;
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
    }
}
