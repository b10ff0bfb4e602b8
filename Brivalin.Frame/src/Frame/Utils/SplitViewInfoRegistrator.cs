namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// Start-up hook of the main window for split-view registrations; no split view is registered.
    /// </summary>
    public class SplitViewInfoRegistrator
    {
        public static void Register()
        {
        }
    }
}
