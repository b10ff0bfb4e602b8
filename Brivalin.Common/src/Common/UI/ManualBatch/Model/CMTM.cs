namespace Brivalin.Common.UI.ManualBatch.Model
{
    /// <summary>
    /// One progress message of a manual batch (CMTM revaluation): its control code, flow id and text.
    /// </summary>
    public class CMTM
    {
        // The flow id of the revaluation run being watched (set by CMTMForm).
        public static string RevaluationId;

        public string Code { get; set; }

        public string ServiceFlowID { get; set; }

        public string Message { get; set; }

        public override string ToString()
        {
            string text = string.IsNullOrEmpty(Message) ? Utils.ControlCode.GetMsg(Code) : Message;
            return string.IsNullOrEmpty(ServiceFlowID) ? string.Format("[{0}] {1}", Code, text) : string.Format("[{0}] {1} {2}", Code, ServiceFlowID, text);
        }
    }
}
