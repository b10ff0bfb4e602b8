/*
 * Shows a live log of batch messages received over MQ in a memo box, and reads or updates the
 * MANUAL_BATCH Servicebatch record through IServicebatchDALServer. Incoming messages enter through
 * ProcessMessage, are converted to CMTM objects by MQMessageUtils and pushed onto an
 * MQMessageQueue. The MQMsgArries handler then dequeues them and appends them to the memo. The
 * first BeginExecute message with a ServiceFlowID sets RevaluationId, which is mirrored into the
 * static CMTM.RevaluationId. updateBatch subscribes to the batch topics before writing the record,
 * and the queue status left by that subscription makes FormClosing cancel the close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utils.Public;
using Galvefen.DataManager.StaticData;
using Galvefen.Foundation.Page;
using Brivalin.Common.UI.ManualBatch.Utils;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using System.Threading;
namespace Brivalin.Common.UI.ManualBatch.MessageProcessor
{
    public partial class CMTMForm : DevExpress.XtraEditors.XtraForm, Brivalin.MQ.Imp.IMessageProcessor
    {
        /// <summary>
        /// Signature of the event raised with the raw MQ message before conversion.
        /// </summary>
        public delegate void DelMQAllArries(com.adaptiveMQ2.message.Message msg);
        public delegate void DelMsgArries();

        public event DelMQAllArries MQAllArries;
        /// <summary>
        /// Raised once per enqueued CMTM, and its handler dequeues one item per call.
        /// </summary>
        public event DelMsgArries MQMsgArries;

        public string RevaluationId
        {
            get { return revaluationId; }
            // The setter also writes the static CMTM.RevaluationId, so readers of that static see
            // every value set here, including the empty string written on close and dispose.
            set { revaluationId = value; Brivalin.Common.UI.ManualBatch.Model.CMTM.RevaluationId = revaluationId; }
        }

        public Galvefen.Model.DataManager.StaticData.Servicebatch ServiceBatch
        {
            get { return Servicebatch; }
            set { Servicebatch = value; }
        }

        public IServicebatchDALServer IServicebatchDALServer { get; set; }

        public string DisplayTitle { get; set; }

        private string revaluationId = "";

        /// <summary>
        /// Starts as an empty record, so updateBatch's null check passes before getServiceBatch has
        /// loaded anything.
        /// </summary>
        private Galvefen.Model.DataManager.StaticData.Servicebatch Servicebatch = new Galvefen.Model.DataManager.StaticData.Servicebatch();

        /// <summary>
        /// Holds converted messages between the two event handlers; closeCheck also reads its
        /// Status to decide whether the form may close.
        /// </summary>
        MQMessageQueue queue = new MQMessageQueue();

        private MQUtils mqUtils = null;
        /// <summary>
        /// Set when the first ServiceFlowID is captured; as an AutoResetEvent it releases one
        /// waiter and then resets.
        /// </summary>
        private AutoResetEvent are = new AutoResetEvent(false);

        MQMessageUtils m = new MQMessageUtils();

        /// <summary>
        /// Serialises the ServiceFlowID check and the memo append when several messages are handled
        /// at once.
        /// </summary>
        object o1 = new object();

        /// <summary>
        /// Copy of the memo's lines; once non-empty, it is the source the memo is rebuilt from on
        /// every append.
        /// </summary>
        List<string> lineList = new List<string>();
        public CMTMForm()
        {
            InitializeComponent();
            // No caller can have assigned DisplayTitle yet while the constructor runs, so the
            // caption is set from its default value.
            this.Text = DisplayTitle;
            init();
            // Subscribe builds its topic from serverName as it is when the background thread runs,
            // which is the empty initial value unless ServerName was set first.
            SubscribeBySync();//异步订阅

        }

        private void init()
        {
            // The subscribe, unsubscribe and stop calls below all go through this instance, and
            // each is skipped while it is null.
            mqUtils = new MQUtils(this);
            MQMsgArries += new DelMsgArries(CMTMForm_MQMsgArries);
            MQAllArries += new DelMQAllArries(CMTMForm_MQAllArries);
            Disposed += new EventHandler(CMTMForm_Disposed);
        }

        private void CMTMForm_MQAllArries(com.adaptiveMQ2.message.Message msg)
        {
            // A null result from GetMessage drops the message: it is neither queued nor passed on.
            Brivalin.Common.UI.ManualBatch.Model.CMTM cmtm = m.GetMessage(msg);
            if (cmtm != null)
            {
                Console.WriteLine(cmtm.Code);
                Console.WriteLine(cmtm.ToString());
            }
            if (cmtm != null)
            {
                queue.Enqueue(cmtm);

                // MQMsgArries is raised synchronously on the same thread, so the dequeue happens
                // straight after the enqueue.
                if (MQMsgArries != null)
                {
                    MQMsgArries();
                }
            }
        }

        private void CMTMForm_MQMsgArries()
        {
            Brivalin.Common.UI.ManualBatch.Model.CMTM cmtm = queue.Dequeue();
            if (cmtm != null)
            {
                lock (o1)
                {
                    if (cmtm != null)
                    {
                        // Only the first BeginExecute message with a non-empty ServiceFlowID is
                        // captured, and the value stays until close or dispose clears it. Example:
                        // ServiceFlowID A followed by B keeps A.
                        if (string.IsNullOrEmpty(RevaluationId))
                        {
                            if (cmtm.Code.Equals(ControlCode.BeginExecute) && !string.IsNullOrEmpty(cmtm.ServiceFlowID))
                            {

                                RevaluationId = cmtm.ServiceFlowID;
                                AppendText(string.Format("ServiceFlowID: {0}", RevaluationId));
                                are.Set();
                            }
                        }
                    }
                    // Every dequeued message is logged, whether or not it set the ServiceFlowID.
                    AppendText(cmtm.ToString());
                }
            }
        }

        private void CMTMForm_Disposed(object sender, EventArgs e)
        {
            // Order: unsubscribe and reset the queue status, then stop the MQ connection, then
            // clear the shared RevaluationId.
            UnSubscribe();       
            StopMQ();
            RevaluationId = "";

            base.Dispose();
        }

        public void OnEvent(int nCode)
        {

        }

        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            Console.WriteLine("消息到了");
            Console.WriteLine(msg.Destination);
            // Only the raw message is handed on here; conversion and queuing happen in the
            // MQAllArries handler.
            if (MQAllArries != null)
            {
                MQAllArries(msg);
            }
        }
        delegate void setText(string text);
        public void AppendText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Calls from other threads are re-sent to the UI thread with a blocking Invoke, so
                // the caller waits until the memo is updated.
                if (this.InvokeRequired)
                {
                    setText view = new setText(AppendText);
                    this.Invoke(view, new object[] { text });
                }
                else
                {
                    // On the first append, the lines already in the memo are copied in so they are
                    // kept. Example: the memo holds a and b, and appending c gives lineList a, b,
                    // c, which is written back.
                    if (lineList.Count == 0)
                    {
                        var arr = meCMTMMsg.Lines;
                        foreach (var a in arr)
                        {
                            lineList.Add(a);
                        }
                        lineList.Add(text);
                    }
                    else
                    {
                        lineList.Add(text);
                    }
                    meCMTMMsg.Lines = lineList.ToArray();

                    // Moves the caret to the end and scrolls, so the newest line stays visible.
                    meCMTMMsg.SelectionStart = meCMTMMsg.Text.Length;
                    meCMTMMsg.ScrollToCaret();
                }
            }
        }

        public void GetRevaluationId()
        {
            // SubscribeAccountBatch blocks the calling thread for about three seconds before the
            // status text is appended.
            SubscribeAccountBatch();
            AppendText(ControlCode.GetMsg("8002"));
        }
        private void Subscribe()
        {
            if (mqUtils != null)
            {
                // Each '#' in the topic template is replaced by the current serverName.
                mqUtils.AddTopic(TopicType.Topic_BATCH_LOG.Replace("#", serverName));
                mqUtils.Subscribe();
                System.Console.Write(string.Format("topic:{0} success", TopicType.Topic_BATCH_LOG.Replace("#", serverName)));
            }
        }

        private void SubscribeAccountBatch()
        {
            if (mqUtils != null)
            {
                // Status Both makes closeCheck refuse to close the form until UnSubscribe changes
                // it.
                queue.Status = MQMessageQueueStatus.Both;
                mqUtils.AddTopic(TopicType.Topic_BATCH.Replace("#", serverName));
                mqUtils.Subscribe();
                System.Console.Write(string.Format("topic:{0} success", TopicType.Topic_BATCH.Replace("#", serverName)));

                // Adds the log topic as well, so both the batch and the log topics are subscribed
                // after this call.
                Subscribe();

                Console.WriteLine("thread sleep 3000 begin");
                // Fixed three-second pause on the calling thread; updateBatch writes the record
                // only after it returns.
                Thread.Sleep(3000);
                Console.WriteLine("thread sleep 3000 end");
            }
        }

        private void UnSubscribe()
        {
            if (mqUtils != null)
            {
                mqUtils.UnSubscribe();
                // Status goes to Clear and then to Out; ending on Out lets closeCheck allow
                // closing.
                queue.Status = MQMessageQueueStatus.Clear;
                queue.Status = MQMessageQueueStatus.Out;
            }
        }

        private void StopMQ()
        {
            if (mqUtils != null)
            {
                mqUtils.StopMQ();
            }
        }

        object thisLock = new object();

        private void SubscribeBySync()
        {
            lock (thisLock)
            {
                // The lock covers only creating and starting the thread, not the subscription the
                // thread performs.
                Thread thread = new Thread(Subscribe);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void CMTMForm_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 获取批量Id
        /// </summary>
        public void getServiceBatch()
        {
            // Loads the first Servicebatch row that matches serverName, MANUAL_BATCH and the local
            // location. If the call succeeds but returns no rows, it runs updateBatch with End
            // status, which also subscribes and waits, and then queries again by calling itself. A
            // failed header check does nothing more, and any exception only goes to the console.
            try
            {
                Galvefen.Foundation.Condition.Condition cond = new Galvefen.Foundation.Condition.Condition();
                cond.TableName = "Servicebatch";
                cond.AndCondition("Servicename", serverName, ConditionOperator.Equal, false);
                cond.AndCondition("Processname", "MANUAL_BATCH", ConditionOperator.Equal, false);
                cond.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);

                var scb = IServicebatchDALServer.Select(cond);
                if (WebServicesHelper.CheckResult(scb.Header, true))
                {
                    if (scb.Body != null && scb.Body.Count > 0)
                    {
                        Servicebatch = scb.Body[0];
                    }
                    else
                    {
                        updateBatch(ServiceBatchControlStatus.End, serverName);
                        getServiceBatch();
                    }

                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        string serverParam = "";
        public string ServerParam
        {
            get { return serverParam; }
            set { serverParam = value; }
        }
        string serverName = "";
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
                m.ServerName = value;
            }
        }

        public bool updateBatch(string controlStatus, string manBatchName)
        {
            bool res = true;
            // With a null Servicebatch, nothing is sent and true is returned.
            if (Servicebatch != null)
            {
                try
                {
                    // Subscribes to the batch and log topics before the record is changed; this
                    // call sleeps about three seconds.
                    GetRevaluationId();

                    Servicebatch.Controlstatus = controlStatus;
                    Servicebatch.Servicename = manBatchName;
                    Servicebatch.Processname = "MANUAL_BATCH";
                    Servicebatch.Location = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
                    // An empty serverParam leaves any existing Parameter on the record unchanged.
                    if (!string.IsNullOrEmpty(serverParam))
                    {
                        Servicebatch.Parameter = serverParam;
                    }
                    // Writes the backing field rather than the ServerName property, so
                    // m.ServerName keeps its previous value.
                    serverName = manBatchName;

                    Condition cond = new Condition();
                    cond.TableName = "Servicebatch";
                    cond.AndCondition("Servicename", serverName, ConditionOperator.Equal, false);
                    cond.AndCondition("Processname", "MANUAL_BATCH", ConditionOperator.Equal, false);
                    cond.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                    // The same three fields written above also serve as the match condition for
                    // the update.
                    GalvefenMsg<Galvefen.Model.DataManager.StaticData.Servicebatch> resmsg = IServicebatchDALServer.Update(Servicebatch, cond);

                    if (WebServicesHelper.CheckResult(resmsg.Header, true))
                    {
                        res = true;
                    }
                    else
                    {
                        res = false;
                    }

                    // Only a rejected header shows the error box; an exception returns false and
                    // writes only to the console.
                    if (!res)
                    {
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox("执行失败");
                    }

                }
                catch (Exception ex)
                {
                    res = false;
                    Console.WriteLine(ex.Message);
                }
            }
            return res;
        }

        private void CMTMForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When closing is allowed, the revaluation id, the subscription, the memo text and
            // lineList are all cleared.
            if (closeCheck())
            {
                RevaluationId = "";
                UnSubscribe();
                meCMTMMsg.Lines = new string[] { };
                lineList.Clear();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private bool closeCheck()
        {
            // Any other status, such as Out after UnSubscribe, allows the close.
            if (queue.Status.Equals(MQMessageQueueStatus.Both) || queue.Status.Equals(MQMessageQueueStatus.In))
            {
                return false;
            }
            else
                return true;
        }
    }
}
