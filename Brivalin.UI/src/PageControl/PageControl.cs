/*
 * Shows a pager bar with first, previous, next and last buttons, a page number box and a page
 * total. It reports pages the user picks to the host through button_Click, using 1-based numbers.
 * The host calls PagingUtil with the row count and page size, which resets the current page to 1
 * and computes the total. The buttons and the page box handler share PageNo and PageCount. The
 * buttons set isClick around their own text writes, so the page box handler does not report those
 * pages a second time. Theme changes restyle the buttons and backgrounds for the black and white
 * themes.
 */
using Galvefen.Foundation.Utils;
using Brivalin.Frame;
using Brivalin.Frame.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;

namespace Brivalin.UI.PageControl
{
    /// <summary>
    /// PageCount is set only in PagingUtil. PageNo is changed there, in the page box handler and in
    /// the four button handlers.
    /// </summary>
    public class PageControl : IPluginDevImpl
    {
        private int PageSize = 10;
        /// <summary>
        /// Current 1-based page. Every path that writes it keeps it between 1 and PageCount.
        /// </summary>
        private int PageNo = 1;
        /// <summary>
        /// Starts at 1 and stays at least 1 after PagingUtil when pageSize is positive, so the last
        /// button always has a valid target.
        /// </summary>
        private int PageCount = 1;
        private int DataCount;
        /// <summary>
        /// Set while a button changes the page, so the EditValueChanging handler skips the text it
        /// writes and the page is reported only once.
        /// </summary>
        private bool isClick = false;
        public PageControl()
        {
            // Creates the child controls first, because the theme handler called below sets their
            // styles and colours.
            InitializeComponent();
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Applies the current theme at start. Theme names other than black and white leave the
            // designer colours.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Lower-casing lets theme names match whatever their letter case.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    // In the dark theme the buttons get default borders, and the panel and both
                    // labels share one dark background.
                    btFirst.ButtonStyle = BorderStyles.Default;
                    btBefore.ButtonStyle = BorderStyles.Default;
                    btAfter.ButtonStyle = BorderStyles.Default;
                    btEnd.ButtonStyle = BorderStyles.Default;
                    tableLayoutPanel1.BackColor = ColorTranslator.FromHtml("#333333");
                    labelControl1.BackColor = ColorTranslator.FromHtml("#333333");
                    lbPageCount.BackColor = ColorTranslator.FromHtml("#333333");
                    break;
                case "white":
                    // The white theme restores the flat buttons and white backgrounds that the
                    // designer sets.
                    btFirst.ButtonStyle = BorderStyles.UltraFlat;
                    btBefore.ButtonStyle = BorderStyles.UltraFlat;
                    btAfter.ButtonStyle = BorderStyles.UltraFlat;
                    btEnd.ButtonStyle = BorderStyles.UltraFlat;
                    tableLayoutPanel1.BackColor = Color.White;
                    labelControl1.BackColor = Color.White;
                    lbPageCount.BackColor = Color.White;
                    break;
            }
        }
        /// <summary>
        /// Resets to page 1 and shows the new total. It does not raise button_Click itself.
        /// </summary>
        public void PagingUtil(int datacount, int pageSize)
        {
            PageNo = 1;
            this.DataCount = datacount;
            PageSize = pageSize;
            // This runs before PageCount is updated, so a typed-value check here still uses the
            // old count. If the text changes to "1" while no button is active, the host may get
            // page 1 reported.
            SetPageNo(PageNo);
            if (datacount > 0)
            {
                // pageSize must be positive when datacount is. For example, 25 rows at 10 per page
                // gives ceil(2.5) = 3 pages.
                PageCount = (int)Math.Ceiling((decimal)DataCount / pageSize);
            }
            else
            {
                // With no data there is still one page, so PageNo = 1 stays within range.
                PageCount = 1;
            }
            SetPageCount(PageCount);
        }

        /// <summary>
        /// Skipped before the handle exists or after disposal, and any failure is dropped, so the
        /// text may keep its old value. Calls from other threads are marshalled to the UI thread
        /// and wait for it.
        /// </summary>
        private void SetPageNo(int a)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)//校验 dispose _ handle
                {
                    if (InvokeRequired)
                    {
                        SimpleInt d = new SimpleInt(SetPageNo);
                        Invoke(d, new object[] { a });
                    }
                    else
                    {
                        txPageNm.Text = a.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the same guards and thread marshalling as SetPageNo. lbPageCount is a label, so
        /// writing it raises no page event.
        /// </summary>
        private void SetPageCount(int a)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)//校验 dispose _ handle
                {
                    if (InvokeRequired)
                    {
                        SimpleInt d = new SimpleInt(SetPageCount);
                        Invoke(d, new object[] { a });
                    }
                    else
                    {
                        lbPageCount.Text = a.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs for every change to the page box, whether typed or set in code. While no button is
        /// active, each accepted value is reported at once. For example, with PageCount 12, typing
        /// "1" and then "2" reports page 1 and then page 12.
        /// </summary>
        private void txPageNm_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!isClick)
            {
                if (string.IsNullOrEmpty(e.NewValue.ToString()))
                {
                    // Clearing the box is refused, so it keeps the previous number.
                    e.Cancel = true;
                }
                else
                {
                    // The mask allows only digits starting with 1 to 9. Parsing as decimal lets
                    // digit strings beyond the int range be compared and rejected before the cast.
                    decimal PageNm = decimal.Parse(e.NewValue.ToString());

                    // Cancelling keeps the previous text, so the box shows only pages from 1 to
                    // PageCount.
                    if ((PageNm > PageCount) || (PageNm <= 0))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // The range check above keeps this cast within int.
                        PageNo = (int)PageNm;
                        button_Click?.Invoke(PageNo);
                    }
                }
            }

        }


        /// <summary>
        /// pageIndex is 1-based.
        /// </summary>
        public delegate void ClickDel(int pageIndex);
        public event ClickDel button_Click;




        /// <summary>
        /// Does nothing on page 1. Otherwise it reports the new page before updating the box, and
        /// isClick stops that update from being reported again.
        /// </summary>
        private void btBefore_Click(object sender, EventArgs e)
        {
            isClick = true;
            if (PageNo > 1)
            {
                PageNo = PageNo - 1;
                button_Click?.Invoke(PageNo);
                SetPageNo(PageNo);
            }
            isClick = false;
        }

        private void btAfter_Click(object sender, EventArgs e)
        {
            isClick = true;
            // On the last page nothing happens. For example, PageNo 3 with PageCount 3 leaves both
            // unchanged and raises no event.
            if (PageNo < PageCount)
            {
                PageNo = PageNo + 1;
                button_Click?.Invoke(PageNo);
                SetPageNo(PageNo);
            }
            isClick = false;
        }

        /// <summary>
        /// Always reports page 1, even when it is already shown. Here the box is updated before the
        /// event is raised.
        /// </summary>
        private void btFirst_Click(object sender, EventArgs e)
        {
            isClick = true;
            PageNo = 1;
            SetPageNo(PageNo);
            button_Click?.Invoke(PageNo);
            isClick = false;

        }

        /// <summary>
        /// PageCount is at least 1, so this page is always valid. It is reported even when it is
        /// already shown.
        /// </summary>
        private void btEnd_Click(object sender, EventArgs e)
        {
            isClick = true;
            PageNo = PageCount;
            SetPageNo(PageNo);
            button_Click?.Invoke(PageNo);
            isClick = false;
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Disposed in Dispose only when it is not null. InitializeComponent does not assign it.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btFirst;
        private DevExpress.XtraEditors.SimpleButton btEnd;
        private DevExpress.XtraEditors.SimpleButton btBefore;
        private DevExpress.XtraEditors.SimpleButton btAfter;
        private DevExpress.XtraEditors.TextEdit txPageNm;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbPageCount;
        /// <summary>
        /// The panel and the page box both use this menu, which has no items.
        /// </summary>
        private System.Windows.Forms.ContextMenu emptyMenu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the handler added in the constructor, so later theme changes no longer reach
            // this disposed control.
            ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btEnd = new DevExpress.XtraEditors.SimpleButton();
            this.btBefore = new DevExpress.XtraEditors.SimpleButton();
            this.btAfter = new DevExpress.XtraEditors.SimpleButton();
            this.txPageNm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbPageCount = new DevExpress.XtraEditors.LabelControl();
            this.emptyMenu = new System.Windows.Forms.ContextMenu();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPageNm.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.77088F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.77088F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.45824F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.45824F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.77088F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.77088F));
            this.tableLayoutPanel1.Controls.Add(this.btFirst, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btEnd, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btBefore, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btAfter, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txPageNm, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbPageCount, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(245, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.ContextMenu = this.emptyMenu;
            // 
            // btFirst
            // 
            this.btFirst.Appearance.BackColor = System.Drawing.Color.White;
            this.btFirst.Appearance.Options.UseBackColor = true;
            this.btFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btFirst.Image = ((System.Drawing.Image)(resources.GetObject("btFirst.Image")));
            this.btFirst.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btFirst.Location = new System.Drawing.Point(0, 0);
            this.btFirst.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btFirst.Name = "btFirst";
            this.btFirst.Size = new System.Drawing.Size(34, 30);
            this.btFirst.TabIndex = 0;
            this.btFirst.Click += new System.EventHandler(this.btFirst_Click);
            // 
            // btEnd
            // 
            this.btEnd.Appearance.BackColor = System.Drawing.Color.White;
            this.btEnd.Appearance.Options.UseBackColor = true;
            this.btEnd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btEnd.Image = ((System.Drawing.Image)(resources.GetObject("btEnd.Image")));
            this.btEnd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btEnd.Location = new System.Drawing.Point(207, 0);
            this.btEnd.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btEnd.Name = "btEnd";
            this.btEnd.Size = new System.Drawing.Size(38, 30);
            this.btEnd.TabIndex = 0;
            this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
            // 
            // btBefore
            // 
            this.btBefore.Appearance.BackColor = System.Drawing.Color.White;
            this.btBefore.Appearance.Options.UseBackColor = true;
            this.btBefore.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btBefore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btBefore.Image = ((System.Drawing.Image)(resources.GetObject("btBefore.Image")));
            this.btBefore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btBefore.Location = new System.Drawing.Point(35, 0);
            this.btBefore.Margin = new System.Windows.Forms.Padding(0);
            this.btBefore.Name = "btBefore";
            this.btBefore.Size = new System.Drawing.Size(35, 30);
            this.btBefore.TabIndex = 0;
            this.btBefore.Click += new System.EventHandler(this.btBefore_Click);
            // 
            // btAfter
            // 
            this.btAfter.Appearance.BackColor = System.Drawing.Color.White;
            this.btAfter.Appearance.Options.UseBackColor = true;
            this.btAfter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btAfter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btAfter.Image = ((System.Drawing.Image)(resources.GetObject("btAfter.Image")));
            this.btAfter.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btAfter.Location = new System.Drawing.Point(171, 0);
            this.btAfter.Margin = new System.Windows.Forms.Padding(0);
            this.btAfter.Name = "btAfter";
            this.btAfter.Size = new System.Drawing.Size(35, 30);
            this.btAfter.TabIndex = 0;
            this.btAfter.Click += new System.EventHandler(this.btAfter_Click);
            // 
            // txPageNm
            // 
            this.txPageNm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPageNm.EditValue = "1";
            this.txPageNm.Location = new System.Drawing.Point(73, 3);
            this.txPageNm.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.txPageNm.Name = "txPageNm";
            this.txPageNm.Properties.Appearance.Options.UseTextOptions = true;
            this.txPageNm.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txPageNm.Properties.AutoHeight = false;
            this.txPageNm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txPageNm.Properties.Mask.EditMask = "[1-9]\\d*";
            this.txPageNm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txPageNm.Size = new System.Drawing.Size(36, 26);
            this.txPageNm.TabIndex = 2;
            this.txPageNm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txPageNm_EditValueChanging);
            this.txPageNm.Properties.ContextMenu = this.emptyMenu;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(115, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 24);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "/";
            // 
            // lbPageCount
            // 
            this.lbPageCount.Appearance.BackColor = System.Drawing.Color.White;
            this.lbPageCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPageCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPageCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPageCount.Location = new System.Drawing.Point(132, 3);
            this.lbPageCount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.lbPageCount.Name = "lbPageCount";
            this.lbPageCount.Size = new System.Drawing.Size(36, 26);
            this.lbPageCount.TabIndex = 1;
            this.lbPageCount.Text = "1";
            // 
            // PageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageControl";
            this.Size = new System.Drawing.Size(245, 30);
            this.ToolbarVisible = false;
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPageNm.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


    }

}
