/*
 * Node of the navigation tree: a named group with a parent link that is null at the root, and
 * child group and item lists that start empty rather than null.
 */
using Brivalin.Frame.Language;
using System.Collections.Generic;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public class TreeNavGroup : LanguageObjectNew
    {
        public int Number { get; set; }

        public TreeNavGroup Parent { get;set; }

        public List<TreeNavGroup> Groups { get; set; }

        public List<TreeNavItem> Items { get; set; }

        public TreeNavGroup()
        {
            Groups = new List<TreeNavGroup>();
            Items = new List<TreeNavItem>();
        }
    }
}
