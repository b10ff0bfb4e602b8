/*
 * Holds fixed integer sizing, position and count constants; as const fields, their values are
 * compiled into each caller.
 */
namespace Brivalin.Quariro.Utils.Alert.MsgTip2
{
    /// <summary>
    /// 参数定义
    /// </summary>
    public class SystemMessageNote
    {
        public const int Cell_MIN_W = 442;
        public const int Cell_MIN_H = 62;
        public const int FORM_MIN_W = 460;
        public const int FORM_MIN_H = 28;
        public const int POSITION = 5;
        public const int ShowMsgMax = 5;
    }
}
