/*
 * Wraps a DevExpress bar manager as a data-entry toolbar user control. The constructor builds the
 * designer layout, colours the search box for the current skin and repeats that on every skin
 * change. It then passes mask strings to ItemsView and ItemsEndable, whose setters map character i
 * of the mask to item i of the manager's Items collection. Callers reach the items through the
 * public fields, BarItems or GetToolBar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraEditors.Repository;

using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraBars;
using LinqExpression = System.Linq.Expressions.Expression;

namespace Brivalin.Quariro.Utils.UI.UserControls
{
    /// <summary>
    /// 建立数据录入系统工具条事件
    /// </summary>
    public partial class AcctCaptureToolBar : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set true when Enter is pressed in the search box and reset by any other key.
        /// </summary>
        private bool m_IsClickQuickSearch = false;
        /// <summary>
        /// 建立工具条
        /// </summary>
        public AcctCaptureToolBar()
        {
            // Must run first, because the style handler and the mask setters use m_SearchText and
            // barManager.
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Called once directly so the colours fit the skin already active, not only later
            // changes.
            LookAndFeel_StyleChanged(null, null);

            // Eleven '1's show and enable items 0 to 10 in Items order (m_Insert through
            // m_Checked, including m_QuickInput, which the designer hides). Items 11 to 14 keep
            // their designer settings.
            this.ItemsView = "11111111111";//显示
            this.ItemsEndable = "11111111111";//启用
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Skins whose names end in "Dark" get the dark palette, and every other skin gets a
            // white background.
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.m_SearchText.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.m_SearchText.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
                this.m_SearchText.Appearance.Options.UseForeColor = true;
            }
            else
            {
                this.m_SearchText.Appearance.BackColor = Color.White;
                this.m_SearchText.Appearance.ForeColor = Color.FromArgb(55, 58, 61);
                this.m_SearchText.Appearance.Options.UseForeColor = true;
            }
        }

        /// <summary>
        /// 工具条项目
        /// </summary>
        public DevExpress.XtraBars.BarItem[] BarItems
        {
            // Every read also sets each item's PaintStyle to Standard, replacing the CaptionGlyph
            // style the designer gives the links.
            get
            {
                List<DevExpress.XtraBars.BarItem> itemLst = new List<DevExpress.XtraBars.BarItem>();

                foreach (DevExpress.XtraBars.BarItem item in this.barManager.Items)
                {
                    item.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Standard;
                    itemLst.Add(item);
                }
                return itemLst.ToArray();
            }
        }


        /// <summary>
        /// 图象
        /// </summary>
        public DevExpress.Utils.Images Images
        {
            get
            {
                return this.imageCollection.Images;
            }
        }

        /// <summary>
        /// 获取工具条
        /// </summary>
        /// <returns></returns>
        public DevExpress.XtraBars.BarManager GetToolBar()
        {
            return this.barManager;
        }

        private void Top_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggles between images 8 and 9, and any other index becomes 8.
            if (this.m_Top.ImageIndex == 8)
            {
                this.m_Top.ImageIndex = 9;
            }
            else
            {
                this.m_Top.ImageIndex = 8;
            }
        }

        private void SearchText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 13 is Enter, so the flag reflects only the last key pressed.
            if (e.KeyValue == 13)
            {
                this.m_IsClickQuickSearch = true;
            }
            else
            {
                this.m_IsClickQuickSearch = false;
            }
        }

        private void SearchText_Leave(object sender, EventArgs e)
        {
        }

    }
}
