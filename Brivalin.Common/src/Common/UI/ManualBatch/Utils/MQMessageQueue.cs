using System.Collections.Generic;
using Brivalin.Common.UI.ManualBatch.Model;

namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>
    /// The queue of batch messages between the MQ thread and the form, with the form's subscription status.
    /// </summary>
    public class MQMessageQueue
    {
        private readonly Queue<CMTM> queue = new Queue<CMTM>();

        public MQMessageQueue()
        {
            Status = MQMessageQueueStatus.Out;
        }

        public MQMessageQueueStatus Status { get; set; }

        public void Enqueue(CMTM cmtm)
        {
            lock (queue)
            {
                queue.Enqueue(cmtm);
            }
        }

        // The oldest message, or null when the queue is empty.
        public CMTM Dequeue()
        {
            lock (queue)
            {
                return queue.Count > 0 ? queue.Dequeue() : null;
            }
        }
    }
}
