/*
 * Contract with a ping check, an access-token getter, and an app launcher taking an app id and
 * ric.
 */
namespace Brivalin.Common.EikonSxS
{
    public interface IEikonSxSService
    {
        bool PingEikon();

        string GetAccessToken();

        bool LaunchEikonApp(string appId, string ric);
    }
}
