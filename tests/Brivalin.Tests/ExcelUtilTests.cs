using System.Data;
using System.IO;
using System.Linq;
using Brivalin.Quariro.Utils.Public;
using ClosedXML.Excel;
using Xunit;

namespace Brivalin.Tests
{
    public class ExcelUtilTests
    {
        // A table goes to a new workbook: a sheet named after it, the column names as the header
        // row and a row per data row; an empty table gives no workbook.
        [Fact]
        public void TableIsWrittenToANewWorkbook()
        {
            var table = new DataTable("Deals");
            table.Columns.Add("Pair", typeof(string));
            table.Columns.Add("Amount", typeof(decimal));
            table.Rows.Add("EUR/USD", 1000000m);
            table.Rows.Add("USD/JPY", 250000m);
            string folder = Path.Combine(Path.GetTempPath(), "Excel");
            Directory.CreateDirectory(folder);
            var before = Directory.GetFiles(folder);

            Assert.False(new ExcelUtil().DataSetToExcel(new DataTable("Empty") { Columns = { "A" } }));
            Assert.True(new ExcelUtil().DataSetToExcel(table));

            string file = Directory.GetFiles(folder).Except(before).Single();
            using (var book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet("Deals");
                Assert.Equal("Pair", sheet.Cell(1, 1).GetString());
                Assert.Equal("USD/JPY", sheet.Cell(3, 1).GetString());
                Assert.Equal(1000000m, sheet.Cell(2, 2).GetValue<decimal>());
            }
            File.Delete(file);
        }
    }
}
