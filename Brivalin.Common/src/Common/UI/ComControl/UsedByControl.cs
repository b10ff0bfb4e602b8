/*
 * A user control that shows two read-only grids, groups above and users below, in a two-row table
 * layout. Init binds both lists and then calls check, which hides an empty section and gives its
 * row height to the other. Skin changes recolor both group boxes. A single left click on a data
 * row turns on the focused-row highlight that the designer starts switched off.
 */
using DevExpress.LookAndFeel;
using System.Collections.Generic;
using System.Windows.Forms;
using Galvefen.Model;
using Brivalin.Plugin.Imp;

namespace Brivalin.Common.UI.ComControl
{
    public partial class UsedByControl : IPluginDevImpl
    {
        private IList<GALVEFENGroup> groups;
        private IList<GALVEFENUser> users;

        public UsedByControl()
        {
            InitializeComponent();
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Calls the handler once directly so the skin active at construction is applied; the
            // null arguments are safe because the handler reads neither.
            LookAndFeel_StyleChanged(null, null);
        }

        private void LookAndFeel_StyleChanged(object sender, System.EventArgs e)
        {
            // Any skin other than these two names leaves the colors as they were.
            switch (LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    groupControl1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
                    groupControl2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
                    groupControl1.ForeColor = System.Drawing.Color.White;
                    groupControl2.ForeColor = System.Drawing.Color.White;
                    break;
                case "Custom Metropolis":
                    groupControl1.BackColor = System.Drawing.Color.White;
                    groupControl2.BackColor = System.Drawing.Color.White;
                    groupControl1.ForeColor = System.Drawing.Color.Blue;
                    groupControl2.ForeColor = System.Drawing.Color.Blue;
                    break;
            }
        }

        public void Init(IList<GALVEFENGroup> listgroups, IList<GALVEFENUser> listusers)
        {
            // Each grid is rebound and refreshed before check runs, so a list that has since
            // emptied shows no stale rows.
            gridControl1.DataSource = listgroups;
            gridControl1.RefreshDataSource();
            gridControl2.DataSource = listusers;
            gridControl2.RefreshDataSource();
            check(listgroups, listusers);
        }

        #region 属性
        public IList<GALVEFENGroup> Groups { get => groups; set => groups = value; }
        public IList<GALVEFENUser> Users { get => users; set => users = value; }
        #endregion

        /// <summary>
        /// Example: with no groups and three users, the first branch sets the rows to 0 and 100 and
        /// hides the top box. The second branch keeps both visible, so the user grid takes the full
        /// height. With both lists empty, the rows end at 100 and 0 with both boxes hidden.
        /// </summary>
        private void check(IList<GALVEFENGroup> listgroup, IList<GALVEFENUser> listuser)
        {
            // Both rows are reset to 50/50 first, so a section hidden by an earlier call reappears
            // when its list has data again.
            tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Percent;
            tableLayoutPanel1.RowStyles[0].Height = 50;
            tableLayoutPanel1.RowStyles[1].Height = 50;
            if (listgroup != null && listgroup.Count > 0)
            {
                gridControl1.Visible = true;
                groupControl1.Visible = true;
            }
            else
            {
                groupControl1.Visible = false;
                tableLayoutPanel1.RowStyles[0].Height = 0;
                tableLayoutPanel1.RowStyles[1].Height = 100;
            }
            if (listuser != null && listuser.Count > 0)
            {
                gridControl2.Visible = true;
                groupControl2.Visible = true;
            }
            else
            {
                groupControl2.Visible = false;
                tableLayoutPanel1.RowStyles[0].Height = 100;
                tableLayoutPanel1.RowStyles[1].Height = 0;
            }
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                // RowHandle must be zero or more so that group rows, which DevExpress gives
                // negative handles, and headers do not turn on the highlight. The highlight is
                // never switched back off here.
                if (hInfo.InRow && hInfo.RowHandle >= 0)
                {
                    gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
                }
            }
        }

        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = gridView2.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (hInfo.InRow && hInfo.RowHandle >= 0)
                {
                    gridView2.OptionsSelection.EnableAppearanceFocusedRow = true;
                }
            }
        }
    }
}
