using System;
using System.Windows.Forms;
using Brivalin.PowerSplitPanel;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// WinForms helpers of the shell: modal forms over the WPF main window, and the split panel under a window handle.
    /// </summary>
    public class WinFormUtil
    {
        // Without a parent window (a WinForms-only start) the form is centred on the screen; the WPF
        // owner is handled in its own method, so this path needs no WPF.
        public static DialogResult ShowDialogInCenterParent(Form form, System.Windows.Window parent)
        {
            if (parent == null)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
            return ShowDialogOverWindow(form, parent);
        }

        private static DialogResult ShowDialogOverWindow(Form form, System.Windows.Window parent)
        {
            IntPtr handle = new System.Windows.Interop.WindowInteropHelper(parent).Handle;
            form.StartPosition = FormStartPosition.Manual;
            form.Left = (int)(parent.Left + (parent.ActualWidth - form.Width) / 2);
            form.Top = (int)(parent.Top + (parent.ActualHeight - form.Height) / 2);
            return form.ShowDialog(new NativeWindowOwner(handle));
        }

        // The SplitPanel that holds the control with this window handle (the panel itself or a parent of it).
        public static SplitPanel SplitPanelHwnd(int hwnd)
        {
            Control control = Control.FromChildHandle(new IntPtr(hwnd));
            while (control != null && !(control is SplitPanel))
            {
                control = control.Parent;
            }
            return control as SplitPanel;
        }

        private class NativeWindowOwner : IWin32Window
        {
            public NativeWindowOwner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
