/*
 * Keeps a set of topic names for one message processor and subscribes, unsubscribes or detaches
 * that processor on each topic through the MQManager singleton. Topics must be added with AddTopic
 * before Subscribe. The set is kept after UnSubscribe or StopMQ, so Subscribe can be called again.
 */
using System.Collections.Generic;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
namespace Brivalin.Quariro.Utils.Public
{
    public class MQUtils
    {
        private IMessageProcessor _Processor = null;

        /// <summary>
        /// Used as a set: each key maps to itself.
        /// </summary>
        private Dictionary<string, string> _TopicDic = null;

        public MQUtils(IMessageProcessor processor)
        {
            _TopicDic = new Dictionary<string, string>();
            _Processor = processor;
        }

        public void AddTopic(string strTopic)
        {
            // Empty names and duplicates are ignored. A null name passes the first check and makes
            // ContainsKey throw ArgumentNullException.
            if (!"".Equals(strTopic) && !_TopicDic.ContainsKey(strTopic))
            {
                _TopicDic.Add(strTopic, strTopic);
            }
        }

        public void UnSubscribe()
        {
            foreach (string strTopic in _TopicDic.Keys)
            {
                MQManager.GetInstance().UnsubScribe(strTopic, _Processor);
            }
        }

        public void Subscribe()
        {
            foreach (string strTopic in _TopicDic.Keys)
            {
                MQManager.GetInstance().SubScribe(strTopic, _Processor);
            }
        }

        public void StopMQ()
        {
            // An exception from any RemoveProcessor call is discarded and ends the loop, so later
            // topics are not visited.
            try
            {
                foreach (string strTopic in _TopicDic.Keys)
                {
                    MQManager.GetInstance().RemoveProcessor(strTopic, _Processor);
                }

            }
            catch
            {
            }
        }
    }
}
