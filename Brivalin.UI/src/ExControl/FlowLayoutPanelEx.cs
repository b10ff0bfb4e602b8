/*
 * A flow panel that tracks whether its native vertical scroll bar is showing and, when
 * MachineHelper.GetOSBit reports 32, hides the native bars after size-related messages. The
 * tracked flag changes only under the setter's rules. Those rules compare against the height and
 * child count recorded the last time the flag was accepted or set to the same value. The owner
 * widens the rules by setting isFirst.
 */
using Brivalin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.ExControl
{
    public class FlowLayoutPanelEx : FlowLayoutPanel
    {
        private int oldHeigh;

        private Int32 controlCount;

        /// <summary>
        /// Public field written directly by the owner to reset the flag without the setter's
        /// checks.
        /// </summary>
        public Boolean isVerticalScrollBarVisible = false;

        /// <summary>
        /// A change to true is always taken. A change to false is taken only if the height differs
        /// from the recorded one or, once isFirst is set, if the child count differs. Example: the
        /// flag is true, height 300 is unchanged and the same 5 children remain, so false is
        /// ignored.
        /// </summary>
        public Boolean IsVerticalScrollBarVisible
        {
            get
            {
                return this.isVerticalScrollBarVisible;
            }
            set
            {
                if (this.isVerticalScrollBarVisible != value)
                {
                    if (oldHeigh != this.Height || value)
                    {
                        this.isVerticalScrollBarVisible = value;
                        oldHeigh = this.Height;
                        controlCount = this.Controls.Count;
                    }
                    else
                    {
                        if (isFirst)
                        {
                            if (controlCount != this.Controls.Count)
                            {
                                this.isVerticalScrollBarVisible = value;
                                oldHeigh = this.Height;
                                controlCount = this.Controls.Count;
                            }
                        }
                    }
                }
                else
                {
                    // When the value is unchanged, only the recorded height and count are
                    // refreshed, so later comparisons start from the current layout.
                    oldHeigh = this.Height;
                    controlCount = this.Controls.Count;
                }
            }
        }

        public Boolean isFirst = false;

        private const int WM_SIZE = 0x0005;
        private Int32 os = MachineHelper.GetOSBit();
        protected override void WndProc(ref Message msg)
        {
            base.WndProc(ref msg);

            // All handling is skipped unless GetOSBit returned 32.
            if (os == 32)
            {
                if (msg.HWnd != this.Handle)
                {
                    return;
                }

                switch (msg.Msg)
                {
                    case WM_SIZE:
                    // WM_SIZE and this second message code both rerun the visibility check.
                    case 0x000D:
                        try
                        {
                            Boolean q = Win32Helper.IsVerticalScrollBarVisible(this);
                            this.IsVerticalScrollBarVisible = q;
                            if (q)
                            {
                                // Once the flag is recorded, both native bars are switched off
                                // through ShowScrollBar with false.
                                Win32Helper.ShowScrollBar(this.Handle, Win32Helper.SB_BOTH, false);
                            }

                        }
                        catch (Exception ex)
                        {

                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Returning the current position instead of the base result keeps the panel from scrolling
        /// when a child gains focus.
        /// </summary>
        protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            return this.AutoScrollPosition;
        }
       

    }
}
