/*
 * Adds one string to YmAnnouncement, the receiver terminal type, kept in a private backing field
 * that the property reads and writes directly.
 */
using Galvefen.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Common.Announce
{
    /// <summary>
    /// 通知的po对象
    /// </summary>
    public class AnnounPo: YmAnnouncement
    {
        /// <summary>
        /// 终端类型,主要是orm框架和字段名对应有问题，特写了 receiverTerminalType这个对象
        /// </summary>
        private string _receiverTerminalType;
        /// <summary>
        /// 终端类型
        /// </summary>
        public string ReceiverTerminalType
        {
            get { return _receiverTerminalType; }
            // Accepts any value, null included, with no checks.
            set { _receiverTerminalType = value; }
        }
    }
}
