namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>
    /// MQ topics of the batch server; "#" stands for the batch (service) name.
    /// </summary>
    public static class TopicType
    {
        public static readonly string Topic_BATCH = "YM.BATCH.#";

        public static readonly string Topic_BATCH_LOG = "YM.BATCH.LOG.#";
    }
}
