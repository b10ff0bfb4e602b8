/*
 * Label for one tree navigation entry, carrying the group or item it shows.
 */
using Brivalin.Frame.Language;
using System.Windows.Controls;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public partial class TreeNavLabel : Label
    {
        public object Data { get; set; }
    }
}
