/*
 * Names five status bar content kinds: server, account, status, time, connection.
 */
namespace Brivalin.Frame.UI
{
    public enum StatusBarContentType
    {
        Server,
        Account,
        Status,
        Time,
        Connection
    }
}
