/*
 * Captures everything written to standard output and error by installing one lazily created writer
 * in place of both. Each write is appended to an in-memory buffer, passed to an optional attached
 * IConsole and echoed to the original output. Once the buffer reaches the character or line limit,
 * it is gzipped into a stored page and cleared, and the attached console is told to start a new
 * page. Pages are read back decompressed by index, and the uncompressed tail is available as text.
 */
using Brivalin.Frame.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace Brivalin.Frame.Tools
{
    public class CustomConsole : StringWriter
    {
        /// <summary>
        /// Compared with sb.Length, so this is 51200 characters, not bytes.
        /// </summary>
        private const int ZipSize = 1024 * 50;
        private const int LineSize = 300;
        private static CustomConsole instance;
        public static CustomConsole Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = new CustomConsole();
                }
                return instance;
            }
        }

        private List<byte[]> list;
        private StringBuilder sb;
        IConsole _console;
        public IConsole IConsole
        {
            get { return _console; } internal set { _console = value; }
        }

        public int PageCount
        {
            get { return list.Count; }
        }
        /// <summary>
        /// Index 0 is the oldest page; an out-of-range index yields an empty string rather than
        /// throwing.
        /// </summary>
        public string this[int index]
        {
            get
            {
                if(index >=0 && index < list.Count)
                {
                    return com.adaptiveMQ2.utils.Utils.ungzipByte(list[index]);
                }
                else return "";
                
            }
        }

        public string UnzipContent{
            get{ return sb.ToString(); }
        }
        private int lineCount = 0;
        private TextWriter consoleOut;
        private CustomConsole()
        {
            list = new List<byte[]>();
            sb = new StringBuilder();
            // The real output is saved before redirecting, otherwise consoleOut would be this
            // writer and every echo would recurse.
            consoleOut = System.Console.Out;
            System.Console.SetOut(this);
            System.Console.SetError(this);
        }
        
        public override void Write(object value)
        {
            // The check runs before appending, so the current value opens the new buffer and
            // NewPage is signalled only after the value reaches the IConsole.
            bool newPage = ZipIfNeeded();
            lock (sb)
            {               
                    sb.Append(value);               
            }
            if (_console != null)
            {
                _console.Write(value);
                if (newPage)
                {
                     _console.NewPage();
                }


            }
            consoleOut.Write(value);



        }
        public override void Write(string value)
        {
            Write((object)value);
        }

        private bool ZipIfNeeded()
        {
            bool b = false;
            int tempChars = 0;
            int tmpZipBytes = 0;
            int tmpLineCount = lineCount;
            // lineCount rises only in WriteLine, so after the 300th WriteLine the zip happens on
            // the next write.
            if (sb.Length >= ZipSize || lineCount >=LineSize)
            {
                lock (sb)
                {
                    byte[] t = com.adaptiveMQ2.utils.Utils.gzipStr(sb.ToString());
                    list.Add(t);
                    tempChars = sb.Length;
                    tmpZipBytes = t.Length;
                    sb.Remove(0, sb.Length);
                    lineCount = 0;
                    b = true;
                }
            }
            if (b)
            {
                // Logged outside the lock using counts captured before the reset.
                BrivalinConsole.WriteLine("zip console: {0} line {1} char -> {2} byte", tmpLineCount, tempChars, tmpZipBytes);
            }
            return b;

        }
        public override void WriteLine()
        {
            Write("\n");
            lineCount++;
        }
        public override void WriteLine(object value)
        {
             // Counts one line per call, whatever newlines the value itself contains.
             Write(value+ "\n"); 
            lineCount++;
        }
        public override void WriteLine(string value)
        {
            WriteLine((object)value);
        }
    }
}
