// Stand-in for Galvefen.Foundation.Communication.WebService.WebServiceHelper: the HTTP proxy settings of the service calls.
namespace Galvefen.Foundation.Communication.WebService
{
    public static class WebServiceHelper
    {
        public static bool ProxyStart { get; set; }
        public static string ProxyHost { get; set; }
        public static int ProxyPort { get; set; }
        public static string ProxyUser { get; set; }
        public static string ProxyPass { get; set; }
    }
}
