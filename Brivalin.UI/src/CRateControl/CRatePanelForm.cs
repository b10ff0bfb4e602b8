/*
 * Hosts a CRatePanel that fills a maximized form, and hides or shows the form when the
 * SysLockCheck Locked and UnLocked events fire. The panel must be assigned to CRatePanel before
 * the form loads or resizes, because Load docks and adds it and SizeChanged invalidates it. Lock
 * handlers are attached in the constructor and detached on Disposed, so a disposed form stops
 * reacting to lock changes.
 */
using System;

namespace Brivalin.UI.CRateControl
{
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    public partial class CRatePanelForm : XtraForm
    {
        public CRatePanel CRatePanel { get; set; }
        public CRatePanelForm()
        {
            this.InitializeComponent();
            Common.SysLock.SysLockCheck.Locked += SysLockCheck_Locked;
            Common.SysLock.SysLockCheck.UnLocked += SysLockCheck_UnLocked;

            this.Load += this.BRatePanelForm_Load;
            this.Disposed += CRatePanelForm_Disposed;
            this.SizeChanged += this.CRatePanelForm_SizeChanged;

        }
        private void CRatePanelForm_Disposed(object sender, EventArgs e)
        {
            Common.SysLock.SysLockCheck.Locked -= SysLockCheck_Locked;
            Common.SysLock.SysLockCheck.UnLocked -= SysLockCheck_UnLocked;
        }
        private void SysLockCheck_UnLocked()
        {
            // Invoke cannot run without a window handle, so lock changes that arrive before the
            // handle exists or after disposal are dropped rather than applied.
            if (this.IsDisposed == true || this.IsHandleCreated == false)
            {
                return;
            }
            if (this.InvokeRequired == true)
            {
                this.Invoke(new Galvefen.Foundation.Utils.Simple(SysLockCheck_UnLocked));
                return;
            }
            this.Show();
        }

        private void SysLockCheck_Locked()
        {
            if (this.IsDisposed == true || this.IsHandleCreated == false)
            {
                return;
            }
            if (this.InvokeRequired == true)
            {
                this.Invoke(new Galvefen.Foundation.Utils.Simple(SysLockCheck_Locked));
                return;
            }
            this.Hide();
        }

        private void CRatePanelForm_SizeChanged(object sender, EventArgs e)
        {
            this.CRatePanel.Invalidate();
        }

        private void BRatePanelForm_Load(object sender, EventArgs e)
        {
            this.CRatePanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.CRatePanel);
        }
    }
}
