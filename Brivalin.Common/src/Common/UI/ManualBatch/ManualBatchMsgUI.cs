/*
 * A fixed tool window that shows batch-run progress text in a memo editor. On load it shows a
 * single waiting line. AppendText then replaces the memo contents with the given lines, moving the
 * call onto the UI thread when needed, and scrolls to the end.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Common.UI.ManualBatch
{
    public partial class ManualBatchMsgUI : XtraForm
    {

        private List<string> lineList = new List<string>();
        public ManualBatchMsgUI()
        {
            InitializeComponent();
            this.Load += new EventHandler(ManualBatchMsgUI_Load);
        }
        private void ManualBatchMsgUI_Load(object sender, EventArgs e)
        {
            // Clearing first means reopening the form shows only the waiting line.
            this.lineList.Clear();
            this.lineList.Add("跑批正在进行,请稍等...");
            this.meCMTMMsg.Lines = this.lineList.ToArray();
            meCMTMMsg.SelectionStart = meCMTMMsg.Text.Length;
            meCMTMMsg.ScrollToCaret();

        }
        /// <summary>
        /// Despite its name, this overwrites the memo with exactly the lines in list, so callers
        /// must pass the full accumulated list every time. Invoke blocks the calling thread until
        /// the update has run.
        /// </summary>
        public void AppendText(List<string> list) {
            if (this.InvokeRequired)
            {
                Action<List<string>> act = AppendText;
                Invoke(act, list);
            }
            else
            {
                this.meCMTMMsg.Lines = list.ToArray();
                meCMTMMsg.SelectionStart = meCMTMMsg.Text.Length;
                meCMTMMsg.ScrollToCaret();
            }
           
        }
        
    }
}
