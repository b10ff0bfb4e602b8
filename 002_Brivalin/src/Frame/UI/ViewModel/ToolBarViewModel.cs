namespace Brivalin.Frame.UI.ViewModel
{
    // Data context of the float window's toolbar (OpiToolBar); its view binds nothing yet.
    public class ToolBarViewModel : ViewModelBase
    {
    }
}
