/*
 * Routed event arguments that carry the routed event, its source and a settable IsActive flag.
 */
using System.Windows;

namespace Brivalin.Frame
{
    public class ActiveTunnelEventArgs : RoutedEventArgs
    {
        public ActiveTunnelEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }

        /// <summary>
        /// 是否激活
        /// </summary>
        public bool IsActive { get; set; }
    }
}
