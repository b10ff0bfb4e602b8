/*
 * Shows one level of a navigation tree at a time: a header breadcrumb from the root down to the
 * shown group, and a numbered grid holding that group's items and each child group with its own
 * child groups and items. Initialize stores the root and draws it. Clicking a group label redraws
 * the view around that group, and clicking an item label raises ItemClick with the label's data.
 * Labels exist only after InitView has run, so Initialize must be called before the control can
 * react to any click.
 */
using Brivalin.Frame.Language;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Brivalin.Frame.UI.TreeNavUI
{
    /// <summary>
    /// TreeNav.xaml 的交互逻辑
    /// </summary>
    public partial class TreeNav : UserControl
    {
        public event EventHandler<TreeNavEventArgs> ItemClick;

        private TreeNavGroup root;
        /// <summary>
        /// Group currently on screen; InitView compares against it and skips the redraw when asked
        /// for the same group again.
        /// </summary>
        private TreeNavGroup current;

        private int rowCount = 20;

        public TreeNav()
        {
            InitializeComponent();

            // The grid always gets rowCount (20) equal-height rows; the local variable of the same
            // name in InitView shadows this field and never changes them.
            for (int i = 0; i < rowCount; i++)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(1, GridUnitType.Star);
                this.contentGrid.RowDefinitions.Add(rowDefinition);
            }
        }

        public void Initialize(TreeNavGroup root)
        {
            this.root = root;
            InitView(root);
        }

        private void InitView(TreeNavGroup group)
        {
            if (current != null && current.Equals(group))
            {
                return;
            }
            current = group;

            string itemTemplate = "ctTreeNavItem";
            string groupTemplate = "ctTreeNavGroup";

            //头部
            this.navHeader.Children.Clear();
            // Walks up from the shown group and stops at the root or at a group with no parent;
            // each label is inserted at index 0, so the breadcrumb reads root first, then each
            // group down to the current one, with ">" before all but the root.
            TreeNavGroup upper = group;
            while (upper.Parent != null && !root.Equals(upper))
            {
                AddHeaderLabel(groupTemplate, upper, true);
                upper = upper.Parent;
            }
            AddHeaderLabel(groupTemplate, root, false);

            //内容
            int rowCount = 0;
            // Counts the slots the content needs: one per item, one blank slot after the items if
            // there are any, and for each child group a header slot, a trailing gap slot and one
            // slot per grandchild group and item; halving gives the rows per column of a
            // two-column layout.
            rowCount += group.Items.Count;
            if (rowCount > 0)
            {
                rowCount++;
            }
            foreach (TreeNavGroup item in group.Groups)
            {
                rowCount += 2;
                rowCount += item.Groups.Count;
                rowCount += item.Items.Count;
            }
            // Example: 3 items and one child group holding 2 items give 3 + 1 + (2 + 0 + 2) = 8
            // slots, so 4 rows per column; slots 0-2 are items, 3 is blank, 4 is the group header
            // at row 0 of column 1, 5-6 are its items and 7 is the gap.
            rowCount = rowCount / 2;

            this.contentGrid.Children.Clear();

            int index = 0;
            // countNum numbers items and grandchild entries consecutively across the whole view;
            // child group headers get no number.
            int countNum = 0;
            foreach (TreeNavItem item in group.Items)
            {
                countNum++;
                AddContentLabel(index, itemTemplate, item, true, countNum, rowCount);
                index++;
            }
            if (index > 0)
            {
                index++;
            }
            foreach (TreeNavGroup item in group.Groups)
            {
                AddContentLabel(index, groupTemplate, item, false, countNum, rowCount);
                index++;
                foreach (TreeNavGroup groupChild in item.Groups)
                {
                    countNum++;
                    AddContentLabel(index, groupTemplate, groupChild, true, countNum, rowCount);
                    index++;
                }
                foreach (TreeNavItem itemChild in item.Items)
                {
                    countNum++;
                    AddContentLabel(index, itemTemplate, itemChild, true, countNum, rowCount);
                    index++;
                }
                index++;
            }
        }

        private void AddHeaderLabel(string template, LanguageObjectNew data, bool hasPerfix)
        {
            TreeNavLabel navLabel = new TreeNavLabel();
            navLabel.Template = this.Resources[template] as ControlTemplate;
            navLabel.Content = data.DisplayName;
            if (hasPerfix)
            {
                navLabel.Prefix = ">";
            }
            navLabel.MouseLeftButtonDown += label_MouseLeftButtonDown;
            navLabel.Data = data;
            navLabel.IsChangeBackground = false;

            this.navHeader.Children.Insert(0, navLabel);
        }

        private void AddContentLabel(int index, string template, LanguageObjectNew data, bool hasPerfix, int prefix, int rowCount)
        {
            TreeNavLabel navLabel = new TreeNavLabel();
            // Slots below rowCount go to column 0 and later ones move back by rowCount, with the
            // column taken from index / rowCount; rowCount is at least 1 whenever this runs,
            // because any content yields at least 2 slots.
            navLabel.SetValue(Grid.RowProperty, index < rowCount ? index : index - rowCount);
            navLabel.SetValue(Grid.ColumnProperty, index / rowCount);

            navLabel.Template = this.Resources[template] as ControlTemplate;
            navLabel.Content = data.DisplayName;
            if (hasPerfix)
            {
                navLabel.Prefix = ToPrefixString(prefix);
            }
            navLabel.MouseLeftButtonDown += label_MouseLeftButtonDown;
            navLabel.Data = data;
            navLabel.IsChangeBackground = true;

            this.contentGrid.Children.Add(navLabel);

        }

        private void label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TreeNavLabel navLabel = (sender as TreeNavLabel);

            // A group label, whether in the header or the content, navigates to that group; an
            // item label raises ItemClick with the label as sender and its TreeNavItem as the
            // event data.
            if (navLabel.Data is TreeNavGroup)
            {
                InitView(navLabel.Data as TreeNavGroup);
            }
            else if (navLabel.Data is TreeNavItem)
            {
                ItemClick.Invoke(navLabel, new TreeNavEventArgs(navLabel.Data));
            }
        }

        /// <summary>
        /// For example, 3 becomes "3)".
        /// </summary>
        private string ToPrefixString(int num)
        {
            return num.ToString() + ")";
        }

    }
}
