using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.Alert.MsgTip2
{
    /// <summary>
    /// Host of the note thread (AutoStartWare): an invisible form whose message loop serves NoteDetialForm.
    /// </summary>
    public class NoteForm : Form
    {
        private static readonly object sync = new object();
        private static NoteForm instance;

        public static NoteForm Instance
        {
            get
            {
                lock (sync)
                {
                    if (instance == null || instance.IsDisposed)
                    {
                        instance = new NoteForm();
                    }
                    return instance;
                }
            }
        }

        private NoteForm()
        {
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            Size = new System.Drawing.Size(SystemMessageNote.FORM_MIN_W, SystemMessageNote.FORM_MIN_H);
        }

        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            base.SetVisibleCore(false);
        }

        // Closing from another thread is passed to the note thread, which then ends its message loop.
        public new void Close()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(base.Close));
            }
            else
            {
                base.Close();
            }
        }
    }
}
