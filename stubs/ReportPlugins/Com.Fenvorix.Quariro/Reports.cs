// Stand-in for the ticket report plug-in Com.Fenvorix.Quariro.dll: the report class TicketReportFactory names for OBSAVIA.
using Brivalin.Quariro.Utils.UI.Ticket;

namespace Com.Fenvorix.Quariro.Report.Ticket
{
    /// <summary>The OBSAVIA forward ticket report.</summary>
    public class FwdReport : BaseReport
    {
    }
}
