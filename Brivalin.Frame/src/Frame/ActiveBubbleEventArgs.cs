/*
 * Routed event arguments that only pass the routed event and its source to the base class.
 */
using System.Windows;

namespace Brivalin.Frame
{
    public class ActiveBubbleEventArgs : RoutedEventArgs
    {
        public ActiveBubbleEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
    }
}
