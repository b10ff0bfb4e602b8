using System.Windows.Controls.Primitives;

namespace Brivalin.Frame.UI.UserControls
{
    /// <summary>
    /// Toggle of the shell toolbars (navigation, page lock); the views give it no icons yet, so it is a plain toggle.
    /// </summary>
    public class ToggleButtonWith2Icon : ToggleButton
    {
    }
}
