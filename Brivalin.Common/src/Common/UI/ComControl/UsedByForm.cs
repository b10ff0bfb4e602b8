using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galvefen.Model;

namespace Brivalin.Common.UI.ComControl
{
    /// <summary>
    /// Shows the groups and users an item is used by (UsedByControl in a dialog).
    /// </summary>
    public class UsedByForm : Form
    {
        public UsedByForm(IList<GALVEFENGroup> groups, IList<GALVEFENUser> users)
        {
            Text = "Used by";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 360);
            UsedByControl control = new UsedByControl { Dock = DockStyle.Fill };
            Controls.Add(control);
            control.Init(groups, users);
        }
    }
}
