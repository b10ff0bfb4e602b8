/*
 * Leaf of the navigation tree, holding a name and an arbitrary data object.
 */
using Brivalin.Frame.Language;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public class TreeNavItem : LanguageObjectNew
    {
        public int Number { get; set; }

        public object Data { get; set; }
    }
}
