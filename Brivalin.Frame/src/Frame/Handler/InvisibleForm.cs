/*
 * A hidden WinForms form that implements IMainForm, so code written for a WinForms main form can
 * run in a WPF-hosted shell. Module opening is forwarded to PageManager; the workspace, tooltip
 * and status members only log. AutoLogout goes through LoginHandler.Clear, which ends the process.
 * Its IWin32Window handle points at the WPF main window when one exists, so anything parented to
 * this form is owned by that window.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Brivalin.Common;
using Brivalin.Frame.Imp;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Forms.Application;
using Galvefen.Foundation.Utils.Logger;

namespace Brivalin.Frame.Handler
{
    public class InvisibleForm : System.Windows.Forms.Form, IMainForm, System.Windows.Forms.IWin32Window
    {
        private IntPtr intPtr;

        public InvisibleForm()
        {
            // The handle is taken once here, so a main window created later is not picked up.
            // Without one, the form's own Handle is read, which creates its native window right
            // away.
            if (PageManager.MainTab != null && PageManager.MainTab.MainWindow != null)
            {
                intPtr = new WindowInteropHelper(PageManager.MainTab.MainWindow).Handle;
            }
            else
            {
                intPtr = this.Handle;
            }
        }

        public void AddModule(string id)
        {
            PageManager.AddModule(id);
        }

        public void AddModule2(string id)
        {
            PageManager.AddModule2(id);
        }

        public void AddModule(string id, bool isNewTap)
        {
            PageManager.AddModule(id, isNewTap);
        }

        public void OpenWorkspace(string key)
        {
            BrivalinConsole.WriteLine("OpenWorkspace: do nothing");
        }

        public void ShowToolTip(string msg, string title, System.Drawing.Point point)
        {
            BrivalinConsole.WriteLine("ShowToolTip: do nothing");
        }

        public void ShowToolTipForever(string msg, string title, System.Drawing.Point point)
        {
            BrivalinConsole.WriteLine("ShowToolTipForever: do nothing");
        }

        public void ClearToolTip()
        {
            BrivalinConsole.WriteLine("ClearToolTip: do nothing");
        }

        public void SetStatus(string msg)
        {
            BrivalinConsole.WriteLine("SetStatus: do nothing");
        }

        public void ResetWorkspace()
        {
            BrivalinConsole.WriteLine("ResetWorkspace: do nothing");
        }

        public void AutoLogout()
        {
            // Clear saves the startup pages, waits two seconds, clears the session and then kills
            // the current process.
            Login.LoginHandler.Clear();
        }

        #region IWin32Window ³ÉÔ±

        /// <summary>
        /// Explicit implementation: only callers that treat the form as IWin32Window get the stored
        /// handle, while Form.Handle still returns the form's own.
        /// </summary>
        IntPtr System.Windows.Forms.IWin32Window.Handle
        {
            get { return intPtr; }
        }
        #endregion
    }
}
