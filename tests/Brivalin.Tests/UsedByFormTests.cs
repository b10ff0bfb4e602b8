/*
 * Opens the modal used-by dialog through UIHelper.UsedByFromShow with one group and inspects it
 * while it is shown. The call blocks until the dialog closes, so an Application.Idle handler finds
 * the open UsedByForm. The handler captures the grid's visible column captions, the first row's
 * Shortname and the visibility of groupControl2, then closes the dialog so the call can return.
 * The asserts run afterwards on the captured values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.UI.ComControl;
using Brivalin.Common.UI.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Galvefen.Model;
using Xunit;

namespace Brivalin.Tests
{
    // The used-by dialog of UIHelper.UsedByFromShow lists the groups an item is used by under its resources'
    // captions, and hides the users' box when no user uses it.
    [Collection("WinForms")]
    public class UsedByFormTests
    {
        [Fact]
        public void UsedByDialogListsTheGroupsAndHidesAnEmptyUserList()
        {
            string[] captions = null;
            object group = null;
            bool? usersShown = null;
            EventHandler look = (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<UsedByForm>().FirstOrDefault();
                // Idle may fire while no dialog is open, so nothing is read or closed then.
                if (dialog != null)
                {
                    GridView view = (GridView)((GridControl)dialog.Controls.Find("gridControl1", true)[0]).MainView;
                    captions = view.VisibleColumns.Select(c => c.Caption).ToArray();
                    group = view.GetRowCellValue(0, "Shortname");
                    usersShown = dialog.Controls.Find("groupControl2", true)[0].Visible;
                    dialog.Close();
                }
            };
            Application.Idle += look;
            try
            {
                UIHelper.UsedByFromShow(new List<GALVEFENGroup> { new GALVEFENGroup { Shortname = "FXDESK", Name = "FX desk" } }, null);
            }
            finally
            {
                // The handler is detached even if the show call throws, because Application.Idle
                // would otherwise keep running it in later tests.
                Application.Idle -= look;
            }

            Assert.Equal(new[] { "Group", "Name" }, captions);
            Assert.Equal("FXDESK", group);
            Assert.False(usersShown);
        }
    }
}
