/*
 * Enum of four message queue states: Both, In, Out and Clear.
 */
namespace Brivalin.Common.UI.ManualBatch.Utils
{
    public enum MQMessageQueueStatus
    {
        Both,
        In,
        Out,
        Clear
    }
}
