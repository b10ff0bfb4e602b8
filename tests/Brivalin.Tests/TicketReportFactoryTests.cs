using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Ticket;
using Microsoft.CSharp;
using Xunit;

namespace Brivalin.Tests
{
    public class TicketReportFactoryTests
    {
        // C15: the MIDENO ticket reports come from the report plug-in in the Plugin folder beside the
        // program (the path is written with backslashes, as the factory builds it); a deal type the
        // plug-in has no report for gives null, as does an unknown report type.
        [Fact]
        public void ReportsAreCreatedFromThePlugInAssembly()
        {
            string path = Application.StartupPath + @"\Plugin\Brivalin.Plugin.Quariro.Rp.dll";
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var options = new CompilerParameters(new[] { "System.dll", typeof(BaseReport).Assembly.Location }, path);
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "namespace Brivalin.Plugin.Quariro.Rp.Report.Ticket.Fwd { public class FwdReport : Brivalin.Quariro.Utils.UI.Ticket.BaseReport { } }" +
                "namespace Brivalin.Plugin.Quariro.Rp.Report.Ticket.Spot { public class SpotReport : Brivalin.Quariro.Utils.UI.Ticket.BaseReport { } }");
            try
            {
                Assert.False(built.Errors.HasErrors);
                Assert.Equal("FwdReport", TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.FWD).GetType().Name);
                Assert.Equal("SpotReport", TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.SPOT).GetType().Name);
                Assert.Null(TicketReportFactory.CreateReport(ReportType.MIDENO, DealType.SWAP));
                Assert.Null(TicketReportFactory.CreateReport((ReportType)7, DealType.FWD));
            }
            finally
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    // still loaded (Windows): it goes with the next build's output
                }
            }
        }

        // Without its plug-in file a report type fails loudly rather than giving null.
        [Fact]
        public void AMissingPlugInIsAnError()
        {
            Assert.ThrowsAny<IOException>(() => TicketReportFactory.CreateReport(ReportType.OBSAVIA, DealType.FWD));
        }
    }
}
