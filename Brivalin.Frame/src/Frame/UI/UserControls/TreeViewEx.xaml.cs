/*
 * Tree view that wraps each item it generates in a TreeviewItemEx, and lets items that already are
 * one serve as their own container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Brivalin.Frame.UI.UserControls
{
    internal class TreeViewEx : TreeView 
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeviewItemEx();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeviewItemEx;
        }
    }
}
