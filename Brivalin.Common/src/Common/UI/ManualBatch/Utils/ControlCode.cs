/*
 * Holds string code tables for batch control states and for batch result and log records, and
 * turns a result code into display text. GetMsg matches the code against literal strings and picks
 * the message from a two-entry array indexed by m_language. Codes it does not list are handed to
 * ResourceUtil.GetValue.
 */
namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class BatchName
    {
    }


    /// <summary>
    /// 跑批控制状态代码表
    /// </summary>
    public class ServiceBatchControlStatus
    {
        /// <summary>
        /// 自动处理
        /// </summary>
        public static readonly string Auto = "A";


        /// <summary>
        /// 终止
        /// </summary>
        public static readonly string End = "E";

        /// <summary>
        /// 启动
        /// </summary>
        public static readonly string Start = "S";

        /// <summary>
        /// 继续
        /// </summary>
        public static readonly string Contine = "C";
        /// <summary>
        /// 执行中
        /// </summary>
        public static readonly string Run = "R";
    }

    /// <summary>
    /// 描述:目前只能实现单语言，如有需要，对name段循环，两种语言的name段必须一致
    /// </summary>
    public class ControlCode
    {
        /// <summary>
        /// Index into every two-entry message array: 0 selects the first (Chinese) text and 1 the
        /// English one. Nothing in this class assigns it, so GetMsg always returns the first entry.
        /// </summary>
        private static int m_language = 0;
        #region 控制机构代码定义
        /// <summary>
        /// GetMsg matches these values as literal strings, not through these fields, so changing a
        /// value here also requires changing the matching case label.
        /// </summary>
        public static readonly string Success = "8100";
        public static readonly string Failture = "8101";
        public static readonly string NoExecute = "8002";
        public static readonly string BeginExecute = "8000";
        /// <summary>
        /// 8104 and 8105 have no case in GetMsg, so their text comes from ResourceUtil.GetValue.
        /// </summary>
        public static readonly string LogFirstRecord = "8104";
        public static readonly string LogMidEachRecordSuccess = "8106";

        public static readonly string LogMidEachRecordFail1 = "8107";
        public static readonly string LogMidEachRecordFail2 = "8108";
        public static readonly string LogMidEachRecordFail3 = "8109";
        public static readonly string LogEndRecord = "8105";
        #endregion

        #region 定义对应关系代码应的描述
        private static string[] successMsg = { "执行成功", "Success" };
        private static string[] failtureMsg = { "执行失败", "Failture" };
        private static string[] noExecuteMsg = { "前台发出指令，后台尚未确认", "NoExecute" };
        private static string[] beginExecuteMsg = { "后台确认收到，并开始执行", "BeginExecute" };


        /// <summary>
        /// These two codes sit among the message arrays but are ordinary public codes, mapped by
        /// cases 8110 and 8111.
        /// </summary>
        public static readonly string LogMidEachRecordFail4 = "8110";
        public static readonly string LogMidEachRecordFail5 = "8111";
        /// <summary>
        /// Each array must keep the same order as m_language indexes: first the Chinese text, then
        /// the English.
        /// </summary>
        private static string[] LogMidEachRecordSuccessMsg = { "成功", "Success" };
        private static string[] LogMidEachRecordFail1Msg = { "到期日期在当前日期之前", "Maturity Date Not After Current Date" };
        private static string[] LogMidEachRecordFail2Msg = { "获取不到到期日期汇率", "Get Maturity Rate Failure" };
        private static string[] LogMidEachRecordFail3Msg = { "更新CMTM失败", "Update CMTM Failure" };
        private static string[] LogMidEachRecordFail4Msg = { "未定义信用额度", "No limit definition" };
        private static string[] LogMidEachRecordFail5Msg = { "不需要逐日盯市", "Not need Calculate CMTM" };
        #endregion

        /// <summary>
        /// For example, "8108" with m_language 0 returns "获取不到到期日期汇率". The returned string is
        /// whatever the matching array entry or the resource lookup yields.
        /// </summary>
        public static string GetMsg(string controlCode)
        {
            string msg = "";

            switch (controlCode)
            {
                case "8100":
                    msg = successMsg[m_language];
                    break;
                case "8101":
                    msg = failtureMsg[m_language];
                    break;
                case "8002":
                    msg = noExecuteMsg[m_language];
                    break;
                case "8000":
                    msg = beginExecuteMsg[m_language];
                    break;
                case "8106":
                    msg = LogMidEachRecordSuccessMsg[m_language];
                    break;
                case "8107":
                    msg = LogMidEachRecordFail1Msg[m_language];
                    break;
                case "8108":
                    msg = LogMidEachRecordFail2Msg[m_language];
                    break;
                case "8109":
                    msg = LogMidEachRecordFail3Msg[m_language];
                    break;
                case "8110":
                    msg = LogMidEachRecordFail4Msg[m_language];
                    break;
                case "8111":
                    msg = LogMidEachRecordFail5Msg[m_language];
                    break;

                // This catches every code without a case, including 8104, 8105 and any unknown
                // string, and returns the resource lookup's result unchanged.
                default:
                    msg = ResourceUtil.GetValue(controlCode);
                    break;
            }

            return msg;
        }
    }
}
