/*
 * Shows system notices in a single WinForms window bound to the thread that first asked for
 * Instance. A caption list sits on top, and a read-only text of the selected notice sits below.
 * AddNoteDetail and Show pass calls from other threads to that thread. The notes list and the list
 * box grow together, so an index means the same notice in both. Message-centre messages arrive
 * through ProcessingMQMessage, are converted into notices and shown without blocking the
 * delivering thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Frame.Alert.Interface;
using Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Quariro.Utils.Alert.MsgTip2
{
    /// <summary>
    /// Detail window of the notices: their captions in a list, the selected one's header and content
    /// (TXT as it is, XML through the XSLT, HTML as text). Calls from other threads are passed to the
    /// thread that created it (the note thread). As AlertHandler's tip box it pops up each new message-centre message.
    /// </summary>
    public class NoteDetialForm : Form, IAlertMessage
    {
        private static readonly object sync = new object();
        private static NoteDetialForm instance;

        private readonly List<ISysNote> notes = new List<ISysNote>();
        private readonly ListBox list = new ListBox();
        private readonly TextBox detail = new TextBox();

        public static NoteDetialForm Instance
        {
            get
            {
                lock (sync)
                {
                    // A disposed window is replaced, so Instance returns a live form; the lock
                    // keeps two threads from creating two forms.
                    if (instance == null || instance.IsDisposed)
                    {
                        instance = new NoteDetialForm();
                    }
                    return instance;
                }
            }
        }

        private NoteDetialForm()
        {
            Text = "Message";
            Size = new System.Drawing.Size(SystemMessageNote.FORM_MIN_W, 360);
            StartPosition = FormStartPosition.CenterScreen;
            list.Dock = DockStyle.Top;
            list.Height = 120;
            detail.Dock = DockStyle.Fill;
            detail.Multiline = true;
            detail.ReadOnly = true;
            detail.ScrollBars = ScrollBars.Vertical;
            // detail is added before list, so WinForms lays out the top-docked list first and the
            // Fill text box takes the space left.
            Controls.Add(detail);
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => ShowNote(list.SelectedIndex);
            // Creating the handle now binds the form to this thread, so InvokeRequired and Invoke
            // work before the form is ever shown.
            CreateHandle();
        }

        public void AddNoteDetail(ISysNote note)
        {
            if (InvokeRequired)
            {
                // Invoke waits for the UI thread, so the notice is in the list when the call
                // returns.
                Invoke(new System.Action<ISysNote>(AddNoteDetail), note);
                return;
            }
            // A notice with the same id and caption is not added again; it is only selected and
            // shown.
            int index = notes.FindIndex(n => n.SysmsgId == note.SysmsgId && n.Msgcaption == note.Msgcaption);
            if (index < 0)
            {
                notes.Add(note);
                list.Items.Add(note.Msgcaption ?? "");
                index = notes.Count - 1;
            }
            // Setting the index raises SelectedIndexChanged, but not when it already has that
            // value, so ShowNote is also called directly.
            list.SelectedIndex = index;
            ShowNote(index);
        }

        public void ProcessingMQMessage(Message msg)
        {
            Sysmessage note = MsgCenterGUI.ToSysmessage(msg);
            if (note != null)
            {
                // BeginInvoke returns at once, so the message thread does not wait for the UI.
                BeginInvoke(new MethodInvoker(() => { AddNoteDetail(note); Show(); }));
            }
        }

        private void ShowNote(int index)
        {
            if (index < 0 || index >= notes.Count)
            {
                return;
            }
            ISysNote note = notes[index];
            // Every content type goes through its processer, and anything other than TXT then has
            // its tags stripped by NoHTML.
            string content = MsgContentProcesserFactory.CreateMsgContentProcesser(note.MsgContentType).ProcessingMsgContent(note.Msgcontent);
            if (note.MsgContentType != MsgContentType.TXT)
            {
                content = HtmlMsgContentProcesser.NoHTML(content);
            }
            string header = string.Format("{0}\n{1} {2}\n\n", note.Msgcaption, note.Msgpublisher, note.Publishdate);
            // Line ends are first reduced to \n and then expanded, so both \n and \r\n become the
            // \r\n that a multiline TextBox needs; for example, "a\nb\r\nc" becomes "a\r\nb\r\nc".
            detail.Text = (header + content).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// Hides Form.Show for callers that hold a NoteDetialForm; when called from another thread,
        /// it queues itself on the UI thread.
        /// </summary>
        public new void Show()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Show));
                return;
            }
            base.Show();
            BringToFront();
            Activate();
        }

        // The window is kept for later notices: closing it only hides it.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, go through and really close the
            // window; base runs last so FormClosing handlers see the cancellation.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
