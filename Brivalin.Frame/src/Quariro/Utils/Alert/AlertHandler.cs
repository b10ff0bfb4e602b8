/*
 * Receives MQ alert and session-control messages and either hands each one straight to the plugins
 * registered for its topic or queues it for the list-based handlers. The single instance builds a
 * TopicManager, registers itself for the session-control topic and subscribes to the alert topic.
 * A 100 ms timer then drains the queue one message per tick. While no list handler exists, the
 * timer tries to open the viewing module a limited number of times before dropping the queue. For
 * a session-control message carrying this client's own session id, the user is warned and logged
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brivalin.MQ;
using Brivalin.MQ.Imp;

using com.adaptiveMQ2.message;
using Brivalin.Quariro.Utils.Alert.Interface;
using Brivalin.Quariro.Utils.Alert.Base;
using Brivalin.Common;

using System.Reflection;
using System.Xml.Serialization;
using Galvefen.Message;
using Brivalin.MQ.MessageTranslater;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Frame.Handler;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Quariro.Utils.Alert
{
    public class AlertHandler : IMessageProcessor, IAlertPlugin, IAlertHandler
    {
        public void RegistorMsgTipBox(IAlertMessage tipBox)
        {
            MsgTipBox = tipBox;
        }

        /// <summary>
        /// Created lazily on first read of Instance, so the subscriptions and the timer start at
        /// that moment.
        /// </summary>
        private static AlertHandler _instance = null;
        /// <summary>
        /// 提示系统实例
        /// </summary>
        public static AlertHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AlertHandler();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Guards msgQuery, which the MQ callback in ProcessMessage and the timer callback both
        /// touch.
        /// </summary>
        private static Object SyncObj = new Object();

        #region 定义变量信息
        /// <summary>
        /// 视图的模块信息
        /// </summary>
        string _ModuleName = "MsgCenterGUI";
        System.Threading.Timer _Timer = null;

        /// <summary>
        /// FIFO of messages whose topic has no registered IAlertPlugin; the timer takes index 0 on
        /// each tick.
        /// </summary>
        List<Message> msgQuery = null;

        //按类型注册提示事件
        TopicManager _TopicManager = null;

        AutoStartWare autoStart = new AutoStartWare();

        [Obsolete]
        List<IAlertMessage> _plugins = new List<IAlertMessage>();

        private string _topic = "GALVEFEN.$LOCATION.$GROUP.ALERT.MESSAGECENTER";

        IAlertMessage MsgTipBox = null;

        #endregion

        #region "注册解注册的操作方法"

        AlertHandler()
        {
            #region 初始化对象信息
            _TopicManager = new TopicManager(this);

            // The handler registers itself as a plugin, so messages on this topic reach
            // ProcessingMQMessage below.
            Registor("GALVEFEN.$LOCATION.SESSIONCONTROL.$USERNAME.$SESSIONID", this);

            List<string> groupList = null;

            // groupList is always null here, so this branch always runs and a single subscription
            // with "*" in place of the group is made.
            if ((groupList == null) || (groupList.Count.Equals(0)))
            {
                string tmpTopic = _topic.Replace("$LOCATION", Utils.Constants.LocalParams.LOCATION_PARAM).Replace("$GROUP", "*");
                Brivalin.MQ.MQManager.GetInstance().SubScribe(tmpTopic, this);
            }
            else
            { 
                foreach (string gn in groupList)
                {
                    string tmpTopic = _topic.Replace("$LOCATION", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM).Replace("$GROUP", gn);
                    Brivalin.MQ.MQManager.GetInstance().SubScribe(tmpTopic, this);
                }
            }


            msgQuery = new List<Message>();
            // First tick comes after 100 ms and repeats every 100 ms on a thread-pool thread.
            _Timer = new System.Threading.Timer(Timer_CallBack, this, 100, 100);

            autoStart.Start();
            #endregion
            // An empty message is queued so the timer has something to dequeue, which makes it
            // open the module even before any real alert arrives.
            msgQuery.Add(new Message());
        }

        private void Timer_CallBack(object obj)
        {
            try
            {
                lock (SyncObj)
                {
                    // At most one message is handled per tick.
                    if (msgQuery.Count > 0)
                    {
                        Message message = null;
                        message = msgQuery[0];
                        msgQuery.RemoveAt(0);
                        if (_plugins.Count <= 0)
                        {
                            // With no handler, the first five ticks each call OpenModule
                            // (_OpenCount goes 1..5) and the message is put back below; the sixth
                            // tick finds _OpenCount at 5, empties the queue and resets the count.
                            if (_OpenCount < 5)
                            {
                                OpenModule(_ModuleName);
                            }
                            else
                            {
                                msgQuery.Clear();
                                _OpenCount = 0;
                                return;
                            }
                        }
                        else
                        {
                            // Once a handler exists, the retry budget is restored for any later
                            // time the list becomes empty.
                            _OpenCount = 0;
                        }
                        
                        bool hadProcessor = false;
                        // Iterates over a copy so Registor or UnRegistor changing _plugins cannot
                        // break the loop.
                        IAlertMessage[] copyList = _plugins.ToArray();
                        foreach (IAlertMessage am in copyList)
                        {
                            hadProcessor = true;
                            am.ProcessingMQMessage(message);
                        }

                        if (!hadProcessor)
                        {
                            // Monitor locks are reentrant, so taking SyncObj again on the same
                            // thread does not block.
                            lock (SyncObj)
                            {
                                // Reinserting at index 0 keeps the original order for the next
                                // tick.
                                msgQuery.Insert(0, message);
                            }
                        }
                        else
                        {
                            // The tip box only sees messages that at least one list handler has
                            // already received.
                            if (MsgTipBox != null)
                            {
                                MsgTipBox.ProcessingMQMessage(message);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        int _OpenCount = 0; 
        private void OpenModule(string moduleName)
        {
            try
            {
                // The counter is raised before the call, so an attempt counts even if AddModule
                // throws.
                _OpenCount++;
                Brivalin.Frame.Imp.IMainForm _Form = Brivalin.Frame.Handler.MainFormHandler.GetMainForm();
                _Form.AddModule(moduleName);

                // Sleeps six times for 100 ms (m = 5 down to 0) while the caller still holds
                // SyncObj, so other ticks wait about 600 ms.
                int m = 5;
                while (m >= 0)
                {
                    Thread.Sleep(100);
                    m--;
                }
            }
            catch (Exception ee)
            {
            }
        }

        [Obsolete]
        public bool Registor(IAlertMessage handler)
        {
            _plugins.Add(handler);
            return true;
        }

        [Obsolete]
        public bool UnRegistor(IAlertMessage handler)
        {
            // Returns true when the handler was not registered, otherwise the result of
            // List.Remove.
            if (_plugins.Contains(handler))
            {
                return _plugins.Remove(handler);
            }

            return true;
        }

        #region IAlertHandler 成员

        public bool Registor(string topic, IAlertPlugin iAlertPlugin)
        {
            _TopicManager.AddTopic(topic, iAlertPlugin);
            // The plugin receives the shared TopicManager, which lets it reach the same topic
            // table.
            iAlertPlugin.Add(_TopicManager);

            return true;
        }

        public bool UnRegistor(IAlertPlugin iAlertPlugin)
        {
            _TopicManager.Remove(iAlertPlugin);
            return true;
        }

        #endregion
        #endregion
        #region IAlertPlugin 成员

        public void OnEvent(int nCode)
        {

        }

        #endregion

        #region 实现 IMessageProcessor 接口

        public void ProcessMessage(Message msg)
        {
            string topic = msg.Destination;
            
            // Dispatch depends only on the message Destination as matched by the TopicManager.
            AlertPluginInfo pi = _TopicManager.GetIAlertPlugin(topic);
            if (pi == null)
            {
                lock (SyncObj)
                {
                    msgQuery.Add(msg);
                }
            }
            else
            {
                // Registered plugins run synchronously on the caller's thread, and there is no
                // catch here around their calls.
                List<IAlertPlugin> iAlertPlugins = pi.GetIAlertPlugins();
                foreach (IAlertPlugin iAlertPlugin in iAlertPlugins)
                {
                    iAlertPlugin.ProcessingMQMessage(msg);
                }
            }

        #endregion

        #region 实现　MQService　中的数据订阅．
        }


        public void Subscribe(string topic)
        {
            // Null or empty topics are ignored rather than passed to MQManager.
            if (!string.IsNullOrEmpty(topic))
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }
        }

        public void UnSubscribe(string topic)
        {
            if (!string.IsNullOrEmpty(topic))
            {
                MQManager.GetInstance().UnsubScribe(topic, this);
            }
        }
        #endregion

        #region IAlertHandler 成员


        public void Add(Interface.ITopicManager ITopicManager)
        {
            
        }

        #endregion
        #region IAlertPlugin 成员


        public void ProcessingMQMessage(Message msg)
        {
            // The cast, field read and parse happen before the try, so a body that is not a
            // MessageRecord throws out of this method.
            string smsg = ((MessageRecord)msg.MessageBody).getString((short)3);

            GALVEFENFeedMessage atsmsg = new GALVEFENFeedMessage();
            atsmsg.FromAniString(smsg);
            string xmlString = atsmsg.ToXML();
            Console.WriteLine("AlertHandler.ProcessingMQMessage\n{0}", xmlString);
            try { 

                // The ?? turns a null field value into "", so CompareTo always has a string to
                // work on.
                string sessionId = atsmsg.GetField("SESSIONID").GetFieldValue()??"";
                // Only a message carrying exactly this client's session id triggers the warning;
                // any other id is ignored.
                if (sessionId.CompareTo(Brivalin.Common.LocalEnv.UserInfo.SessionId) == 0)
                {
                    string userShortName =  atsmsg.GetField("USERSHORTNAME").GetFieldValue()??"";
                    string hostIp = atsmsg.GetField("HOSTIP").GetFieldValue()??"";
                    string loginTime = atsmsg.GetField("LOGINTIME").GetFieldValue()??"";

                    // Holds an English and a Chinese version of the text, both passed to
                    // WarnMsgBox with code "9901".
                    string[] msgST = new string[] { string.Format("'{0}' has login[Host:{1},Time:{2}]. The client and server connection already interrupted.", userShortName, hostIp, loginTime), string.Format("{0} 用户 {1} 在 {2} 机器上登陆，当前客户端同服务器连接已经中断。", userShortName, loginTime, hostIp) }; ;
                    Form form = Brivalin.Frame.Handler.AppFormHandler.GetMainForm();
                    // WarnMsgBox is called with only an OK button, and its return value is not
                    // used.
                    DialogResult result = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.WarnMsgBox(form, "9901", msgST, MessageBoxButtons.OK);

                    Brivalin.Frame.Imp.IMainForm mainForm = Brivalin.Frame.Handler.MainFormHandler.GetMainForm();
                    if (mainForm != null)
                    { 
                        // Runs after WarnMsgBox returns, and only when a main form is available.
                        mainForm.AutoLogout();
                    }
                }
            }catch(Exception ex)
            { 
            
            }
        }

        #endregion
    }
}
