using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Node of the float navigation, favourite and history trees (shown by TreeViewEx/TreeviewItemEx); a
    /// leaf opens its module or page when clicked.
    /// </summary>
    public class Group : TreeViewItemModelBase
    {
        private readonly Action open;

        public Group(string name, Group parent, Action open)
        {
            Name = name;
            Parent = parent;
            this.open = open;
            Children = new ObservableCollection<Group>();
            if (parent != null)
            {
                parent.Children.Add(this);
            }
        }

        public string Name { get; private set; }

        public Group Parent { get; private set; }

        public ObservableCollection<Group> Children { get; private set; }

        public override void OnClick()
        {
            if (open != null)
            {
                open();
            }
        }

        // Shows the groups in a tree: names as headers, children as sub-items.
        internal static void Show(ItemsControl tree, ObservableCollection<Group> groups)
        {
            HierarchicalDataTemplate template = new HierarchicalDataTemplate(typeof(Group));
            template.ItemsSource = new Binding("Children");
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            template.VisualTree = text;
            tree.ItemTemplate = template;
            tree.ItemsSource = groups;
        }
    }
}
