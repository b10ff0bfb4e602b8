/*
 * Delegate type passing a YmSystemStatus value, returning nothing.
 */
using Galvefen.Model.Order;

namespace Brivalin.Common.YG.SystemStatus
{
    public delegate void YmSystemStatusChangedDel(YmSystemStatus ymSystemStatus);
}
