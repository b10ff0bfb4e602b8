using System.Windows.Controls.Primitives;

namespace Brivalin.Frame.UI.UserControls
{
    /// <summary>
    /// Toggle of the shell toolbars (navigation, page lock): a plain toggle button.
    /// </summary>
    public class ToggleButtonWith2Icon : ToggleButton
    {
    }
}
