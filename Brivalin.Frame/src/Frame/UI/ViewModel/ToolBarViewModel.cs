namespace Brivalin.Frame.UI.ViewModel
{
    /// <summary>
    /// Data context of the float window's toolbar (OpiToolBar).
    /// </summary>
    public class ToolBarViewModel : ViewModelBase
    {
    }
}
