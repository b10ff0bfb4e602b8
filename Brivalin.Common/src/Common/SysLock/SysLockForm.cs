/*
 * A topmost dialog without caption buttons that asks for the password of LoginUser. Each time it
 * becomes visible, it resets its texts and, if LockTime is positive, starts a one-second
 * countdown. The correct password stops the countdown and raises UnLocked. The Exit button, or the
 * countdown reaching zero, stops it and raises SysetmExit. Hiding or closing the form is left to
 * the handlers of these events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Common.SysLock
{
    /// <summary>
    /// The lock screen of SysLockCheck: unlocks with the login password, or exits the system
    /// (SysetmExit(0) on the Exit button, SysetmExit(1) when LockTime seconds pass while locked).
    /// </summary>
    public class SysLockForm : Form
    {
        private readonly Label lblUser = new Label();
        private readonly TextBox txtPwd = new TextBox();
        private readonly Label lblInfo = new Label();
        private readonly Button btnUnlock = new Button();
        private readonly Button btnExit = new Button();
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Seconds left before the automatic exit; reset to LockTime whenever the form is shown.
        /// </summary>
        private int remaining;

        public event UnLockedDel UnLocked;
        public event SystemExitDel SysetmExit;

        public string LoginUser { get; set; }
        public string LoginPwd { get; set; }
        public int LockTime { get; set; }

        public SysLockForm()
        {
            // The countdown defaults to 900 seconds; a LockTime of 0 or less turns the countdown
            // off.
            LockTime = 900;
            Text = "Locked";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(320, 130);
            lblUser.SetBounds(12, 12, 296, 20);
            txtPwd.SetBounds(12, 38, 296, 20);
            txtPwd.UseSystemPasswordChar = true;
            lblInfo.SetBounds(12, 64, 296, 20);
            btnUnlock.SetBounds(152, 94, 75, 25);
            btnUnlock.Text = "Unlock";
            btnExit.SetBounds(233, 94, 75, 25);
            btnExit.Text = "Exit";
            Controls.AddRange(new Control[] { lblUser, txtPwd, lblInfo, btnUnlock, btnExit });
            // Enter in the password box presses Unlock.
            AcceptButton = btnUnlock;
            btnUnlock.Click += delegate { TryUnlock(); };
            btnExit.Click += delegate { Exit(0); };
            timer.Interval = 1000;
            timer.Tick += delegate
            {
                // Example: with LockTime 900, the label shows 899 after the first tick, and the
                // form exits on the 900th tick, about 900 seconds after being shown.
                if (--remaining <= 0)
                {
                    Exit(1);
                }
                else
                {
                    lblInfo.Text = string.Format("Exit in {0}s", remaining);
                }
            };
            VisibleChanged += delegate
            {
                if (Visible)
                {
                    lblUser.Text = "User: " + LoginUser;
                    txtPwd.Text = "";
                    lblInfo.Text = "";
                    remaining = LockTime;
                    // The countdown restarts from the full LockTime on every show.
                    timer.Enabled = LockTime > 0;
                }
            };
        }

        public void Stop()
        {
            timer.Enabled = false;
        }

        private void TryUnlock()
        {
            // A null LoginPwd is compared as an empty string. The comparison is exact and
            // case-sensitive.
            if (txtPwd.Text == (LoginPwd ?? ""))
            {
                Stop();
                if (UnLocked != null)
                {
                    UnLocked();
                }
            }
            else
            {
                lblInfo.Text = "Wrong password";
                // Selects the typed text so the next attempt overwrites it.
                txtPwd.SelectAll();
            }
        }

        private void Exit(int reason)
        {
            // The timer is stopped first so no later tick raises the exit again.
            Stop();
            if (SysetmExit != null)
            {
                SysetmExit(reason);
            }
        }
    }
}
