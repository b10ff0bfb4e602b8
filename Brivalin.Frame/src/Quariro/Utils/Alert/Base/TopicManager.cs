/*
 * Maps topic strings to the alert plugins listening on them and keeps the alert handler's
 * subscriptions in step. The constructor loads placeholder values for $LOCATION, $USERNAME and
 * $SESSIONID from local settings. AddTopic expands those placeholders, subscribes the handler only
 * the first time an expanded topic appears, and records the plugin under it. Remove detaches a
 * plugin from every topic and unsubscribes topics left with no plugins.
 */
using Brivalin.Quariro.Utils.Alert.Interface;
using System.Collections;
using System.Collections.Generic;

namespace Brivalin.Quariro.Utils.Alert.Base
{
    internal class TopicManager : ITopicManager
    {
        private IAlertHandler _IAlertHandler = null;
        private Hashtable infos = new Hashtable();
        private Dictionary<string, string> table = new Dictionary<string, string>();
        public TopicManager(IAlertHandler iAlterHandler)
        {
            _IAlertHandler = iAlterHandler;
            InitParams();
        }
        

        private void InitParams()
        {
            AddParams("$LOCATION", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            AddParams("$USERNAME", Brivalin.Common.LocalEnv.UserInfo.UserName);
            AddParams("$SESSIONID", Brivalin.Common.LocalEnv.UserInfo.SessionId);
        }
        /// <summary>
        /// Overwrites an existing placeholder value, but topics already registered keep the
        /// expansion they were stored under.
        /// </summary>
        public void AddParams(string key, string value)
        {
            if (table.ContainsKey(key))
            {
                table[key] = value;
            }
            else
            {
                table.Add(key, value);
            }
        }

        public void AddTopic(string topic, IAlertPlugin plugin)
        {

            string fulltopic = GetTopic(topic);

            AlertPluginInfo alertInfo = null;
            if (!infos.ContainsKey(fulltopic))
            {
                _IAlertHandler.Subscribe(fulltopic);

                infos.Add(fulltopic, new AlertPluginInfo());
            }

            alertInfo = infos[fulltopic] as AlertPluginInfo;
            alertInfo.Topic = fulltopic;
            alertInfo.AddIAlertPlugins(plugin);

        }

        /// <summary>
        /// Replaces every occurrence of each placeholder key; for example, "alert.$USERNAME" with
        /// UserName "u1" becomes "alert.u1".
        /// </summary>
        private string GetTopic(string topic)
        {
            foreach (string key in table.Keys)
            {
                topic = topic.Replace(key, table[key]);
            }

            return topic;
        }


        public void Remove(IAlertPlugin plugin)
        {
            // Emptied entries are gathered first and removed after the loop, because a Hashtable
            // cannot be changed while its keys are being enumerated.
            List<AlertPluginInfo> emptied = new List<AlertPluginInfo>();
            foreach (string key in infos.Keys)
            {

                if (((AlertPluginInfo)infos[key]).RemoveIAlertPlugins(plugin))
                {
                    // Every topic that became empty is kept, so each one is removed
                    // and unsubscribed.
                    emptied.Add((AlertPluginInfo)infos[key]);
                }
            }

            foreach (AlertPluginInfo alertInfo in emptied)
            {
                infos.Remove(alertInfo.Topic);
                _IAlertHandler.UnSubscribe(alertInfo.Topic);
            }
        }


        /// <summary>
        /// Expects the already expanded topic, since no placeholder replacement is done here;
        /// returns null for an unknown topic.
        /// </summary>
        public AlertPluginInfo GetIAlertPlugin(string topic)
        {
            if (infos.ContainsKey(topic))
            {
                return (AlertPluginInfo)infos[topic];
            }
            else
                return null;
        }
    }
}
