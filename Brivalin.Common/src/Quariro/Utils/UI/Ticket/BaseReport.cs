namespace Brivalin.Quariro.Utils.UI.Ticket
{
    /// <summary>
    /// The base of the ticket reports that TicketReportFactory loads from the report plug-in assemblies.
    /// </summary>
    public abstract class BaseReport
    {
    }
}
