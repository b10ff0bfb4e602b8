/*
 * Keeps one WPF resource dictionary per theme and per main colour, and merges the chosen ones into
 * the application's resources. The dictionaries are swapped whenever ThemeAndMainColor raises
 * ThemeChanged or MainColorChanged. Init builds the dictionaries, subscribes the handlers, adds
 * the shell's fixed resources and applies the current selection, so nothing switches before it
 * runs. The dictionary applied last of each kind is remembered, so the next change removes it
 * before adding its replacement. At most one theme dictionary and one colour dictionary are merged
 * at a time.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Brivalin.Frame.UI.UserControls;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// WPF side of ThemeAndMainColor: one resource dictionary per theme and per main colour, merged into
    /// the application's resources whenever the theme or colour is set; plus the shell's fixed resources
    /// (favourites caption, tab templates of the Mtf layout, the look of the float navigation items).
    /// </summary>
    internal static class ThemeResources
    {
        internal static Dictionary<string, ResourceDictionary> Themes { get; } = new Dictionary<string, ResourceDictionary>();
        internal static Dictionary<string, ResourceDictionary> MainColors { get; } = new Dictionary<string, ResourceDictionary>();

        private static ResourceDictionary appliedTheme;
        private static ResourceDictionary appliedMainColor;

        internal static void Init()
        {
            // A second call returns here, so the dictionaries and handlers are added only once.
            if (Themes.Count > 0)
            {
                return;
            }
            Themes.Add(Theme.White, ThemeDictionary("White", Colors.White, Colors.Black, Colors.LightGray));
            Themes.Add(Theme.Black, ThemeDictionary("Black", Color.FromRgb(0x33, 0x33, 0x33), Colors.White, Colors.DimGray));
            MainColors.Add(MainColor.Engaging, MainColorDictionary("Engaging", PublicConsts.EngagingBaseColor));
            MainColors.Add(MainColor.Blushful, MainColorDictionary("Blushful", PublicConsts.BlushfulBaseColor));
            // Each handler stores the returned dictionary so the next change knows which one to
            // remove.
            ThemeAndMainColor.ThemeChanged += (s, e) => appliedTheme = Apply(appliedTheme, Themes, ThemeAndMainColor.Theme);
            ThemeAndMainColor.MainColorChanged += (s, e) => appliedMainColor = Apply(appliedMainColor, MainColors, ThemeAndMainColor.MainColor);
            if (Application.Current != null)
            {
                AddShellResources(Application.Current.Resources);
            }
            // Applies the selection current at start-up; with a null old dictionary nothing is
            // removed.
            appliedTheme = Apply(null, Themes, ThemeAndMainColor.Theme);
            appliedMainColor = Apply(null, MainColors, ThemeAndMainColor.MainColor);
        }

        private const string Xmlns = "xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'";

        private static void AddShellResources(ResourceDictionary resources)
        {
            // The favourites caption and two flags are created here; MainTab.SetBoxState later
            // overwrites isPageLock.
            resources["s收藏夹"] = "收藏夹";
            resources["isAddToFavEnable"] = false;
            resources["isPageLock"] = false;
            foreach (string side in new[] { "Top", "Left", "Right", "Bottom" })
            {
                // Adds one TabControl template per side, keyed ctTopTab, ctLeftTab, ctRightTab and
                // ctBottomTab. In each, the tab strip docks on that side and the selected content
                // fills the rest.
                resources["ct" + side + "Tab"] = XamlReader.Parse("<ControlTemplate " + Xmlns + " TargetType='TabControl'><DockPanel>"
                    + "<TabPanel DockPanel.Dock='" + side + "' IsItemsHost='True'/>"
                    + "<ContentPresenter ContentSource='SelectedContent'/></DockPanel></ControlTemplate>");
            }
            // TreeviewItemEx reports clicks on the TextBlock "PART_Header" of its template.
            Style item = new Style(typeof(TreeviewItemEx));
            // The header text binds to the Name of the item's data. Children are indented by 12
            // and shown only while the item is expanded.
            item.Setters.Add(new Setter(Control.TemplateProperty, XamlReader.Parse("<ControlTemplate " + Xmlns + " TargetType='TreeViewItem'><StackPanel>"
                + "<StackPanel.Resources><BooleanToVisibilityConverter x:Key='b2v'/></StackPanel.Resources>"
                + "<TextBlock x:Name='PART_Header' Text='{Binding Name}' Cursor='Hand' Margin='2'/>"
                + "<ItemsPresenter Margin='12,0,0,0' Visibility='{Binding IsExpanded, RelativeSource={RelativeSource TemplatedParent}, Converter={StaticResource b2v}}'/>"
                + "</StackPanel></ControlTemplate>")));
            item.Setters.Add(new Setter(TreeViewItem.IsExpandedProperty, true));
            // Keyed by the type, so it is the implicit style of every TreeviewItemEx in the
            // application, and every item starts expanded.
            resources[typeof(TreeviewItemEx)] = item;
        }

        private static ResourceDictionary ThemeDictionary(string description, Color background, Color foreground, Color border)
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict["sThemeDescription"] = description;
            // The key colour and the background are separate brushes of the same colour.
            dict["scbThemeKeyColor"] = new SolidColorBrush(background);
            dict["scbBackground"] = new SolidColorBrush(background);
            dict["scbAppHeaderForeground"] = new SolidColorBrush(foreground);
            dict["scbSplitPanelBorder"] = new SolidColorBrush(border);
            return dict;
        }

        private static ResourceDictionary MainColorDictionary(string description, System.Drawing.Color color)
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict["sMainColorDescription"] = description;
            // Only R, G and B are copied, so the WPF brush is opaque whatever the alpha of the
            // source colour.
            dict["scbMainColorKeyColor"] = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));
            return dict;
        }

        private static ResourceDictionary Apply(ResourceDictionary old, Dictionary<string, ResourceDictionary> all, string key)
        {
            ResourceDictionary dict;
            // Keeps the old dictionary when there is no application, no key, or no dictionary for
            // the key, so an unknown name leaves the current look unchanged.
            if (Application.Current == null || key == null || !all.TryGetValue(key, out dict))
            {
                return old;
            }
            System.Collections.ObjectModel.Collection<ResourceDictionary> merged = Application.Current.Resources.MergedDictionaries;
            if (old != null)
            {
                // Removing before adding keeps one dictionary of each kind. For example, after
                // White is applied, setting Black removes White's dictionary and appends Black's
                // at the end of the merged list.
                merged.Remove(old);
            }
            merged.Add(dict);
            return dict;
        }
    }
}
