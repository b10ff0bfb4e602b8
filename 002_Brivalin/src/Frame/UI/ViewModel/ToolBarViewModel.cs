namespace Brivalin.Frame.UI.ViewModel
{
    /// <summary>
    /// Data context of the float window's toolbar (OpiToolBar); its view binds nothing yet.
    /// </summary>
    public class ToolBarViewModel : ViewModelBase
    {
    }
}
