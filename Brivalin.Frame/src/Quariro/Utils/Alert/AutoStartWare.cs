/*
 * Runs the note window on its own UI thread. Start creates a background STA thread that runs a
 * WinForms message loop with NoteForm.Instance as its main form. Stop closes that form, which ends
 * the loop and lets the thread finish.
 */
using System;
using System.Threading;
using System.Reflection;
using Galvefen.Foundation.Utils.Logger;
using Brivalin.Quariro.Utils.Alert.MsgTip2;

namespace Brivalin.Quariro.Utils.Alert
{
    public class AutoStartWare
    {
        public void Start()
        {
            try
            {
                Thread th = new Thread(
                                delegate()
                                {
                                    LoggerManager.Instance().GetLogger("Brivalin.Plugin.Utils").Debug("AutoStartWare Start.......");
                                    NoteDetialForm soundForm = NoteDetialForm.Instance;
                                    System.Windows.Forms.Application.Run(NoteForm.Instance);
                                });
                // WinForms needs a single-threaded apartment. As a background thread, it won't
                // keep the process alive once the foreground threads end.
                th.SetApartmentState(ApartmentState.STA);
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                // Only failures in creating or starting the thread land here; exceptions inside
                // the thread are not caught by this method.
                LoggerManager.Instance().GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error(ex.Message, ex);
            }
        }

        public void Stop()
        {
            try
            {
                // Close is run on the note thread that owns the form. Any failure is
                // only logged.
                NoteForm noteForm = NoteForm.Instance;
                if (noteForm.InvokeRequired)
                    noteForm.Invoke(new System.Windows.Forms.MethodInvoker(noteForm.Close));
                else
                    noteForm.Close();
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetLogger("Brivalin.Plugin.Utils").Error(ex.Message, ex);
            }
        }
    }
}
