/*
 * Declares an internal class that holds no state and has an empty constructor.
 */
namespace Brivalin.Quariro.Utils.UI.SysTrail
{
    internal class Notifier
    {
        public Notifier()
        {
        }
    }
}
