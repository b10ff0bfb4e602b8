using System;
using System.IO;
using Brivalin.Common.DataMemory;
using Xunit;

namespace Brivalin.Tests
{
    public class DataMemoryTests
    {
        // The order tickets and quote tiles remember the last values per user (IDataMemory): a value
        // set survives into a new memory over the same folder, and users do not share values.
        [Fact]
        public void ValuesAreKeptPerUserAcrossInstances()
        {
            string folder = Path.Combine(Path.GetTempPath(), "own001-memory-" + Guid.NewGuid().ToString("N"));
            try
            {
                new DataMemory { Folder = folder }.SetData("OrderFormtrader1", "{\"Side\":\"B\"}", "", "trader1");

                var memory = new DataMemory { Folder = folder };
                Assert.Equal("{\"Side\":\"B\"}", memory.GetData("OrderFormtrader1", "", "trader1"));
                Assert.Null(memory.GetData("OrderFormtrader1", "", "trader2"));
                Assert.Null(memory.GetData("other", "", "trader1"));
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
