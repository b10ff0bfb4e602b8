using System;
using System.Windows.Forms;
using Brivalin.Common.MsgCenter;
using Brivalin.Common.UI.ManualBatch.Utils;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent;
using Galvefen.Message;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Quariro.Utils.Alert
{
    /// <summary>
    /// The message centre module that AlertHandler opens: registered with AlertHandler while it lives, it turns each
    /// message-centre message (field 3 of the record, a feed message with SYSMSGID, MSGTYPE, MSGCAPTION, MSGCONTENT,
    /// MSGPUBLISHER and PUBLISHDATE) into a Sysmessage and lists it, newest first, its content shown through the
    /// MsgContent processors. Once started it makes the note pop-up AlertHandler's tip box.
    /// </summary>
    public class MsgCenterGUI : IPluginDevImpl, IAlertMessage
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public MsgCenterGUI()
        {
            foreach (string column in new[] { "Type", "Caption", "Content", "Publisher", "Date" })
            {
                list.Columns.Add(column, column == "Content" ? 300 : 100);
            }
            Controls.Add(list);
            AlertHandler.Instance.Registor(this);
        }

        public override void Start()
        {
            AlertHandler.Instance.RegistorMsgTipBox(NoteDetialForm.Instance);
            base.Start();
        }

        public void ProcessingMQMessage(Message msg)
        {
            Sysmessage note = ToSysmessage(msg);
            if (note == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Sysmessage>(AddMessage), note);
            }
            else
            {
                AddMessage(note);
            }
        }

        private void AddMessage(Sysmessage note)
        {
            string content = MsgContentProcesserFactory.CreateMsgContentProcesser(note.MsgContentType).ProcessingMsgContent(note.Msgcontent);
            if (note.MsgContentType != MsgContentType.TXT)
            {
                content = HtmlMsgContentProcesser.NoHTML(content);
            }
            string firstLine = (content ?? "").Trim().Split('\n')[0];
            list.Items.Insert(0, new ListViewItem(new[] { MsgType.GetType(note.Msgtype ?? ""), note.Msgcaption, firstLine, note.Msgpublisher, note.Publishdate }));
        }

        // Messages without a feed message (AlertHandler's first, empty one) give null.
        internal static Sysmessage ToSysmessage(Message msg)
        {
            GALVEFENFeedMessage feed = MQMessageUtils.ReadFeed(msg);
            if (feed == null)
            {
                return null;
            }
            int id;
            int.TryParse(feed.GetField("SYSMSGID").GetFieldValue(), out id);
            return new Sysmessage
            {
                SysmsgId = id,
                Msgtype = feed.GetField("MSGTYPE").GetFieldValue(),
                Msgcaption = feed.GetField("MSGCAPTION").GetFieldValue(),
                Msgcontent = feed.GetField("MSGCONTENT").GetFieldValue(),
                Msgpublisher = feed.GetField("MSGPUBLISHER").GetFieldValue(),
                Publishdate = feed.GetField("PUBLISHDATE").GetFieldValue()
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                AlertHandler.Instance.UnRegistor(this);
            }
            base.Dispose(disposing);
        }
    }
}
