/*
 * Checks that text written through Console is caught by the CustomConsole singleton and kept as
 * pages. The test notes the page count first, writes 300 marked lines and an unterminated tail,
 * and then reads back only the pages added since.
 */
using System;
using Brivalin.Frame.Tools;
using Xunit;

namespace Brivalin.Tests
{
    // The captured console, cut into zipped pages of 300 lines.
    public class CustomConsoleTests
    {
        [Fact]
        public void ConsoleOutputIsCapturedAndPaged()
        {
            CustomConsole console = CustomConsole.Instance;
            int pages = console.PageCount;
            string marker = "own002-" + Guid.NewGuid();
            for (int i = 0; i < 300; i++)
            {
                Console.WriteLine(marker + " " + i);
            }
            Console.Write(marker + " end");

            string all = "";
            for (int i = pages; i < console.PageCount; i++)
            {
                all += console[i];
            }
            Assert.True(console.PageCount > pages);
            Assert.Contains(marker + " 0\n", all);
            Assert.Contains(marker + " 299\n", all + console.UnzipContent);
            Assert.Contains(marker + " end", console.UnzipContent);
            // An index one past the last page gives an empty string instead of throwing.
            Assert.Equal("", console[console.PageCount]);
        }
    }
}
