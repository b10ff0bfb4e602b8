/*
 * Receives page messages as a string topic plus an untyped data payload.
 */
namespace Brivalin.Frame.Page
{
    public interface IPageMsgReceiver
    {
        void OnPageMsg(string topic, object data);
    }
}
