/*
 * Pairs a display text with a value for list controls; ToString returns Text, so a combo box shows
 * that text for each item.
 */
using System.Windows.Forms;

namespace Brivalin.Common
{
    public class ComboBoxData 
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
