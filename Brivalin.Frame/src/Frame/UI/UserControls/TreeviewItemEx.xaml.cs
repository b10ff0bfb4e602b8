/*
 * Tree view item that shows or hides itself depending on whether it, a descendant or an ancestor
 * is active, and passes header clicks on leaf nodes to its model. Each item registers itself as
 * its model's SelfControl, which lets the code step from a model to its control and, through a
 * Group's Parent, to the control of an ancestor. Changing IsActive first raises a bubbling event,
 * on which the item and every enclosing item recompute HasActiveItems from their children. It then
 * raises a tunnelling event, on which the enclosing items and the item itself recompute their
 * visibility and push the result down to their children.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Brivalin.Frame.UI.UserControls
{
    public class TreeviewItemEx : TreeViewItem
    {
        public TreeviewItemEx()
        {
            // The item handles its own events as well, so the item whose state changed recomputes
            // itself along with its ancestors.
            this.AddHandler(ActiveBubbleEvent, new RoutedEventHandler(OnActiveBubble));
            this.AddHandler(ActiveTunnelEvent, new RoutedEventHandler(OnActiveTunnel));
            this.DataContextChanged += TreeviewItemEx_DataContextChanged;
        }

        private void TreeviewItemEx_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The back-link is set whenever a TreeViewItemModelBase becomes the DataContext; every
            // later lookup through SelfControl depends on it.
            if (this.DataContext is TreeViewItemModelBase)
            {
                (this.DataContext as TreeViewItemModelBase).SelfControl = this;
            }
        }

        protected override void OnTemplateChanged(ControlTemplate oldTemplate, ControlTemplate newTemplate)
        {
            base.OnTemplateChanged(oldTemplate, newTemplate);
            // The template is applied at once so PART_Header can be found and hooked as soon as a
            // template is set.
            this.ApplyTemplate();

            PART_Header = this.Template.FindName("PART_Header", this) as TextBlock;
            if (PART_Header != null)
            {
                PART_Header.MouseLeftButtonDown += PART_Header_MouseLeftButtonDown;
            }
        }



        private TextBlock PART_Header;

        private void PART_Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only items without children pass the click to their model's OnClick.
            if (!this.HasItems)
            {
                if (this.DataContext is TreeViewItemModelBase)
                {
                    (this.DataContext as TreeViewItemModelBase).OnClick();
                }
            }
        }

        //冒泡路由事件
        public static readonly RoutedEvent ActiveBubbleEvent =
                EventManager.RegisterRoutedEvent
                ("ActiveBubble", RoutingStrategy.Bubble, typeof(System.EventHandler<ActiveBubbleEventArgs>), typeof(TreeviewItemEx));

        //隧道路由事件
        public static readonly RoutedEvent ActiveTunnelEvent =
            EventManager.RegisterRoutedEvent
            ("ActiveTunnel", RoutingStrategy.Tunnel, typeof(System.EventHandler<ActiveTunnelEventArgs>), typeof(TreeviewItemEx));

        public event RoutedEventHandler ActiveBubble
        {
            add { this.AddHandler(ActiveBubbleEvent, value); }
            remove { this.RemoveHandler(ActiveBubbleEvent, value); }
        }

        public event RoutedEventHandler ActiveTunnel
        {
            add { this.AddHandler(ActiveTunnelEvent, value); }
            remove { this.RemoveHandler(ActiveTunnelEvent, value); }
        }



        /// <summary>
        /// 选择状态
        /// </summary>
        public bool IsActive
        {
            set
            {
                this.SetValue(IsActiveProperty, value);
            }
            get { return (bool)this.GetValue(IsActiveProperty); }
        }

        /// <summary>
        /// Defaults to true, so a new item counts as active until IsActive is set to false; the
        /// callback runs only when the value actually changes, so setting the current value raises
        /// no events.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
                DependencyProperty.Register("IsActive", typeof(bool), typeof(TreeviewItemEx), new PropertyMetadata(true, IsActiveChangedCallback));

        private static void IsActiveChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeviewItemEx control = d as TreeviewItemEx;

            // The bubble goes first so enclosing items hold an updated HasActiveItems before the
            // tunnel recomputes their visibility from it.
            control.RaiseEvent(new ActiveBubbleEventArgs(ActiveBubbleEvent, control));

            ActiveTunnelEventArgs newEventArgs = new ActiveTunnelEventArgs(ActiveTunnelEvent, control);
            newEventArgs.IsActive = control.IsActive;
            control.RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 含有活动的item
        /// </summary>
        public bool HasActiveItems
        {
            set
            {
                this.SetValue(HasActiveItemsProperty, value);
            }
            get { return (bool)this.GetValue(HasActiveItemsProperty); }
        }

        /// <summary>
        /// Also defaults to true; its change callback sets only this item's visibility, by the same
        /// rule as SetSelfByParent, without visiting children.
        /// </summary>
        public static readonly DependencyProperty HasActiveItemsProperty =
                DependencyProperty.Register("HasActiveItems", typeof(bool), typeof(TreeviewItemEx), new PropertyMetadata(true, HasActiveItemsChangedCallback));

        private static void HasActiveItemsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeviewItemEx control = d as TreeviewItemEx;

            control.Visibility = (control.HasActiveItems == true || control.IsActive == true || (control.GetHasParentActive())) == true ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Generate an element that is used to display the specified item.
        /// </summary>
        /// <returns>
        /// A new instance of TreeViewItem.
        /// </returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeviewItemEx();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeviewItemEx;
        }

        private void OnActiveBubble(object sender, RoutedEventArgs e)
        {
            SetSelfByChild();
        }

        private void OnActiveTunnel(object sender, RoutedEventArgs e)
        {
            SetSelfByParent();
        }

        private bool GetHasParentActive()
        {
            bool result = false;

            if(HasParentActive(this))
            {
                result = true;
            }

            return result;
        }

        private bool HasParentActive(TreeviewItemEx tvEx)
        {
            // Follows the model's Parent chain one Group at a time and checks each ancestor's
            // control; a missing DataContext, Parent or control ends the walk with false.
            Group group = (tvEx?.DataContext as Group)?.Parent;
            TreeviewItemEx parentTv=null;

            if (group != null)
            {
                parentTv = group.SelfControl as TreeviewItemEx;
            }

            if (parentTv!=null)
            {
                if (parentTv.IsActive == true)
                {
                    return true;
                }
                else
                {
                    return HasParentActive(parentTv);
                }
            }
            else
            {
                return false;
            }
        }



        private void SetSelfByParent()
        {
            // Visible when active, when holding an active descendant, or when under an active
            // ancestor; only visible items pass the check down to their children, so collapsing an
            // item leaves its children's visibility as it was.
            if (this.HasActiveItems == true || this.IsActive == true || (GetHasParentActive()))
            {
                this.Visibility = Visibility.Visible;

                if (this.HasItems)
                {
                    // The foreach casts each item, so every item here and in SetSelfByChild must
                    // be a Group.
                    foreach (Group group in this.Items)
                    {
                        TreeviewItemEx model = group.SelfControl as TreeviewItemEx;
                        if (model != null)
                        {
                            model.SetSelfByParent();
                        }
                    }
                }
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        private void SetSelfByChild()
        {
            // Example: if one child has IsActive and HasActiveItems both false and another has
            // IsActive true, the result is true; with no children it is false, which collapses
            // this item through HasActiveItemsChangedCallback unless it or an ancestor is active.
            bool hasActiveItems = false;
            foreach (Group group in this.Items)
            {
                TreeviewItemEx model = group.SelfControl as TreeviewItemEx;
                if (model != null)
                {
                    if (model.IsActive == true || model.HasActiveItems == true)
                        hasActiveItems = true;
                }
            }
            this.HasActiveItems = hasActiveItems;
        }
    }
}
