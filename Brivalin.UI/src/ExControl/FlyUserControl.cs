/*
 * Wraps a FlowLayoutPanelEx with its own VScrollBarEx docked on the right and keeps the two in
 * step. When the panel resizes, the panel's visibility flag decides whether the outer bar shows.
 * If it shows, its range is copied from the panel's native vertical scroll info. Dragging the
 * outer bar sets the native position and posts a WM_VSCROLL thumb message to the panel. Load runs
 * Init, which sizes the bar once and then sets isFirst; Clear2 undoes that.
 */
using Brivalin.Common;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivalin.UI.ExControl
{
    public class FlyUserControl : XtraUserControl
    {
        private VScrollBarEx vScrollBar1;
        private FlowLayoutPanelEx flowLayoutPanelEx1;
        private IContainer components = null;
        

        public FlyUserControl()
        {
            this.InitializeComponent();
            flowLayoutPanelEx1.AutoScroll = true;
        }

        private void FlyUserControl_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        /// <summary>
        /// Children belong in the inner panel, not in this control, so this returns the panel's
        /// collection.
        /// </summary>
        public FlyUserControl.ControlCollection Controls2
        {
            get { return flowLayoutPanelEx1.Controls; }
        }

        /// <summary>
        /// Resets the panel's flag through the raw field, bypassing the setter's checks, before
        /// removing the children.
        /// </summary>
        public void Clear2()
        {
            flowLayoutPanelEx1.isFirst = false;
            flowLayoutPanelEx1.isVerticalScrollBarVisible = false;
            this.Controls2.Clear();
        }

        private void vScrollBar1_Scroll(Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The new value goes into a freshly read copy of the scroll info; only nPos is used
            // afterwards.
            Common.SCROLLINFO scroll = this.tvImageListScrollInfo;
            scroll.nPos = e.NewValue;
          int  nRtn = Win32Helper.SetScrollPos(flowLayoutPanelEx1.Handle, (int)SBD.SB_VERT, scroll.nPos, true);
            LogHelper.Debug("SetScrollInfo:" + nRtn);
            // WM_VSCROLL with SB_THUMBPOSITION makes the panel move its content to the thumb
            // position. The (Int16) cast keeps only 16 bits, so positions above 32767 wrap to
            // negative values.
            Boolean bRtn = Win32Helper.PostMessage(flowLayoutPanelEx1.Handle, Win32Helper.WM_VSCROLL,
                (long)Win32Helper.MakeLong(Win32Helper.SB_THUMBPOSITION, (Int16)scroll.nPos), 0);
            LogHelper.Debug("PostMessage:" + bRtn);
        }

        /// <summary>
        /// Each read queries the panel's native vertical bar afresh. cbSize has to be set from
        /// Marshal.SizeOf before GetScrollInfo will fill the structure.
        /// </summary>
        public Common.SCROLLINFO tvImageListScrollInfo
        {
            get
            {
                Common.SCROLLINFO info = new Common.SCROLLINFO();
                info.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(info);
                info.fMask = (uint)(Common.ScrollInfoMask.SIF_POS | Common.ScrollInfoMask.SIF_TRACKPOS | Common.ScrollInfoMask.SIF_PAGE |
                    Common.ScrollInfoMask.SIF_RANGE | Common.ScrollInfoMask.SIF_DISABLENOSCROLL);

                Win32Helper.GetScrollInfo(flowLayoutPanelEx1.Handle, (int)SBD.SB_VERT, ref info);
                return info;
            }
        }

        public void Init()
        {
            // Order matters: the bar is sized while isFirst is still false, and only afterwards
            // does isFirst widen the panel's rules for later updates.
            this.FlyUserControl_Resize(null, null);
            flowLayoutPanelEx1.isFirst = true;
        }

        private void FlyUserControl_Resize(object sender, EventArgs e)
        {
            if (flowLayoutPanelEx1.IsVerticalScrollBarVisible)
            {
                Common.SCROLLINFO info = this.tvImageListScrollInfo;

                // Range maximum minus page size. For example, nMax 500 and nPage 200 give 300, so
                // the outer bar's Maximum becomes 310.
                int realMax = (int)(tvImageListScrollInfo.nMax - (long)tvImageListScrollInfo.nPage);

                vScrollBar1.Maximum = realMax + 10;
                vScrollBar1.Minimum = tvImageListScrollInfo.nMin;
                vScrollBar1.Visible = true;
            }
            else
            {
                vScrollBar1.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar1 = new VScrollBarEx();
            this.flowLayoutPanelEx1 = new FlowLayoutPanelEx();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(325, 0);
            this.vScrollBar1.Margin = new Padding(0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 302);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Scroll += new ScrollEventHandler(vScrollBar1_Scroll);
            // 
            // flowLayoutPanelEx1
            // 
            this.flowLayoutPanelEx1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelEx1.Dock = DockStyle.Fill;
            this.flowLayoutPanelEx1.IsVerticalScrollBarVisible = false;
            this.flowLayoutPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelEx1.Name = "flowLayoutPanelEx1";
            this.flowLayoutPanelEx1.Size = new System.Drawing.Size(325, 302);
            this.flowLayoutPanelEx1.TabIndex = 1;
            this.flowLayoutPanelEx1.Resize += new System.EventHandler(this.FlyUserControl_Resize);
            // 
            // FlyUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelEx1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "FlyUserControl";
            this.Size = new System.Drawing.Size(342, 302);
            this.Load += new System.EventHandler(this.FlyUserControl_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
