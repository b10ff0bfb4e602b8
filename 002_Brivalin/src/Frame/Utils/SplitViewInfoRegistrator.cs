namespace Brivalin.Frame.Utils
{
    // Start-up hook of the main window for split-view registrations. Nothing in the tree names a split
    // view to register, so there is nothing to do yet.
    public class SplitViewInfoRegistrator
    {
        public static void Register()
        {
        }
    }
}
