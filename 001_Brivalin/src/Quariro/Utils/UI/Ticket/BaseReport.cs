// The base of the ticket reports that TicketReportFactory loads from the report plug-in assemblies.
namespace Brivalin.Quariro.Utils.UI.Ticket
{
    public abstract class BaseReport
    {
    }
}
