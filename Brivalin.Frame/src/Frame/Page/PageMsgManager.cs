/*
 * Routes messages between plugins that share a page. Receivers subscribe per page and topic, and
 * Send delivers to every receiver registered under the sender's page and topic. The page is found
 * from the plugin through PageManager.GetPluginPage, so a plugin without a page can neither
 * subscribe nor send. All reads and writes of the nested dictionary happen under a lock on it.
 * Send copies the receiver list inside the lock and calls receivers outside it, so a receiver may
 * subscribe or unsubscribe during delivery.
 */
using Brivalin.Plugin.Imp;
using System.Collections.Generic;

namespace Brivalin.Frame.Page
{
    /// <summary>
    /// Page间的消息交换
    /// </summary>
    public class PageMsgManager
    {
        //Page, topic, <Receiver>
        static Dictionary<object, Dictionary<string, List<IPageMsgReceiver>>> pageReceivers = new Dictionary<object, Dictionary<string, List<IPageMsgReceiver>>>();

        /// <summary>
        /// 订阅消息
        /// </summary>
        /// <param name="plugin">订阅消息的对象</param>
        /// <param name="topic">订阅的消息Key</param>
        /// <param name="receiver">订阅的消息对象</param>
        /// <returns>订阅是否成功</returns>
        public static bool Subscribe(IPluginNew plugin, string topic, IPageMsgReceiver receiver)
        {
            // Empty topics and null receivers are rejected before any lookup, so neither is ever
            // stored.
            if (string.IsNullOrEmpty(topic))
            { return false; }
            if (receiver == null)
            { return false; }

            // Scoping by page keeps messages from crossing between pages even when topic names
            // match.
            object page = PageManager.GetPluginPage(plugin);
            if (page == null)
            { return false; }

            bool result = false;
            lock (pageReceivers)
            {
                // Page and topic entries are created on first use.
                if (!pageReceivers.ContainsKey(page))
                { pageReceivers.Add(page, new Dictionary<string, List<IPageMsgReceiver>>()); }
                Dictionary<string, List<IPageMsgReceiver>> topicReceivers = pageReceivers[page];

                if (!topicReceivers.ContainsKey(topic))
                { topicReceivers.Add(topic, new List<IPageMsgReceiver>()); }
                List<IPageMsgReceiver> receivers = topicReceivers[topic];

                // Subscribing the same receiver twice is refused and returns false, so each
                // receiver gets a message once.
                if (!receivers.Contains(receiver))
                {
                    receivers.Add(receiver);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 退订消息
        /// </summary>
        /// <param name="plugin">退订消息的Plugin</param>
        /// <param name="topic">退订的Key</param>
        /// <param name="receiver">退订的Recevier</param>
        /// <returns>是否退订成功</returns>
        public static bool Unsubscribe(IPluginNew plugin, string topic, IPageMsgReceiver receiver)
        {
            if (string.IsNullOrEmpty(topic))
            { return false; }
            if (receiver == null)
            { return false; }

            object page = PageManager.GetPluginPage(plugin);
            if (page == null)
            { return false; }

            bool result = false;
            lock (pageReceivers)
            {
                // Emptied topic lists and page entries are kept after removal, so they are not
                // created again on the next subscribe.
                if (pageReceivers.ContainsKey(page))
                {
                    Dictionary<string, List<IPageMsgReceiver>> topicReceivers = pageReceivers[page];
                    if (topicReceivers.ContainsKey(topic))
                    {
                        List<IPageMsgReceiver> receivers = topicReceivers[topic];
                        if (receivers.Contains(receiver))
                        {
                            receivers.Remove(receiver);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="topic">主题</param>
        /// <param name="data">消息数据,各Page解释进行处理</param>
        /// <returns></returns>
        public static bool Send(IPluginNew sender, string topic, object data)
        {
            object page = PageManager.GetPluginPage(sender);
            if (page == null)
            {
                return false;
            }

            bool result = false;
            List<IPageMsgReceiver> receivers = null;
            lock (pageReceivers)
            {
                if (pageReceivers.ContainsKey(page))
                {
                    Dictionary<string, List<IPageMsgReceiver>> topicReceivers = pageReceivers[page];
                    if (topicReceivers.ContainsKey(topic))
                    {
                        // The copy lets callbacks change subscriptions without altering the list
                        // being iterated and without holding the lock while receivers run.
                        receivers = new List<IPageMsgReceiver>(topicReceivers[topic]);
                    }
                }
            }
            if (receivers != null)
            {
                for (int i = 0; i < receivers.Count; i++)
                {
                    // An exception from a receiver propagates out of Send, and the remaining
                    // receivers are skipped.
                    receivers[i].OnPageMsg(topic, data);
                }
                // True means the topic exists for this page, even if its list is now empty after
                // unsubscribes.
                result = true;
            }
            return result;
        }
    }
}
