using System;
using System.IO;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Ticket;
using Xunit;

namespace Brivalin.Tests
{
    public class TicketReportFactoryTests
    {
        // The ticket reports come from the report plug-ins that ship in the Plugin folder beside the
        // program (the path is written with backslashes, as the factory builds it); a deal type a report
        // type has no report for gives null, as does an unknown report type.
        [Fact]
        public void ReportsAreCreatedFromTheShippedPlugIns()
        {
            // The test host runs from its own folder: the shipped plug-ins go beside it as beside the program.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin");
            string plugins = Path.Combine(Application.StartupPath, "Plugin");
            Directory.CreateDirectory(plugins);
            foreach (string file in Directory.GetFiles(shipped))
            {
                File.Copy(file, Path.Combine(plugins, Path.GetFileName(file)), true);
            }

            Assert.Equal("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Fwd.FwdReport", TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.FWD).GetType().FullName);
            Assert.Equal("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Spot.SpotReport", TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.SPOT).GetType().FullName);
            Assert.Equal("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Swap.SwapReport", TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.SWAP).GetType().FullName);
            Assert.Equal("Com.Fenvorix.Quariro.Report.Ticket.FwdReport", TicketReportFactory.CreateReport(ReportType.OBSAVIA, DealType.FWD).GetType().FullName);
            Assert.Null(TicketReportFactory.CreateReport(ReportType.OBSAVIA, DealType.SPOT));
            Assert.Null(TicketReportFactory.CreateReport((ReportType)7, DealType.FWD));
        }
    }
}
