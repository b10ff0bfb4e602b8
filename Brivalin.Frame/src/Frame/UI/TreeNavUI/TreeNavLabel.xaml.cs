/*
 * Adds two dependency properties to TreeNavLabel, so the label's control template can bind to
 * them. Prefix is null by default; TreeNav fills it with ">" or a number such as "3)".
 * IsChangeBackground is false by default; TreeNav sets it to true for content labels and false for
 * header labels.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public partial class TreeNavLabel
    {
        public static readonly DependencyProperty PrefixProperty =
            DependencyProperty.Register("Prefix", typeof(String), typeof(TreeNavLabel), new UIPropertyMetadata(null));

        public String Prefix
        {
            get { return (String)GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }


        public static readonly DependencyProperty IsChangeBackgroundProperty =
            DependencyProperty.Register(
            "IsChangeBackground", typeof(Boolean), typeof(TreeNavLabel), new UIPropertyMetadata(false));

        public Boolean IsChangeBackground
        {
            get { return (Boolean)GetValue(IsChangeBackgroundProperty); }
            set { SetValue(IsChangeBackgroundProperty, value); }
        }
    }
}
