/*
 * A lazily created singleton that parses two embedded resource texts, Chinese and English, into
 * id-to-text dictionaries. GetValue creates the instance first, then looks the key up in the
 * dictionary chosen by the language environment setting. The dictionaries are static and are
 * filled only by the private constructor, so CreateInstance must run before any read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brivalin.Common.Resources;

namespace Brivalin.Common
{
    public class ResourceUtil
    {
        internal static readonly Object _lockHelper = new Object();
        internal static ResourceUtil _instance = null;
        internal static string CN_SIGN = "CN";
        /// <summary>
        /// Filled once by the constructor. Afterwards they are only read, by GetValue.
        /// </summary>
        internal static Dictionary<string, string> _eventENList = new Dictionary<string, string>();
        internal static Dictionary<string, string> _eventCNList = new Dictionary<string, string>();

        private ResourceUtil()
        {
            Console.WriteLine("cccc");
            // Emptied before parsing, so duplicate ids in the resource are reported only within
            // one text, not across instances.
            _eventENList.Clear();
            _eventCNList.Clear();
            ReadSource(CodeResource.resource_cn, _eventCNList);
            ReadSource(CodeResource.resource_en, _eventENList);
        }

        /// <summary>
        /// Parses a file line by line with the same rules as ReadSource; if opening or reading
        /// fails, a message is printed and any lines already parsed stay in eventList.
        /// </summary>
        private void ReadFile(string fileName, Dictionary<string, string> eventList)
        {
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                string sLineStr = sr.ReadLine();
                while (sLineStr != null)
                {
                    this.ParseLine(sLineStr.Trim(), eventList);
                    sLineStr = sr.ReadLine();
                }                
                sr.Close();
                fs.Close();
            }
            catch (Exception)
            {
                Console.Out.WriteLine("*** FATAL ***, 5001 read resourcefile fail, fileName=" + fileName);
            }
        }

        private void ReadSource(string sAll, Dictionary<string, string> eventList)
        {
            string[] sRow = { "\r\n", "\n" };
            // Splits on CRLF or LF; empty and whitespace-only lines then fail the two-part test in
            // ParseLine and add nothing.
            string[] aRows = sAll.Split(sRow, StringSplitOptions.None);
            for (int i = 0; i < aRows.Length; i++)
            {
                string sLineStr = aRows[i].Trim();
                ParseLine(sLineStr, eventList);
            }
        }

        private void ParseLine(string line, Dictionary<string, string> eventList)
        {
            string id = "";
            string resource = "";
            // A line needs exactly two parts split by a tab or by four spaces. "E1\tSaved" gives
            // id "E1" and text "Saved"; "E1\tSaved\tOK" gives three parts and is dropped, and two
            // spaces do not count as a separator.
            string[] strs = line.Split(new string[] { "\t", "    " }, StringSplitOptions.RemoveEmptyEntries);
            if (strs != null && strs.Length == 2)
            {
                id = strs[0];
                resource = strs[1];
                resource = resource.Trim();
                // A later line with the same id replaces the earlier one, and the duplicate is
                // printed.
                if (eventList.ContainsKey(id))
                {
                    Console.WriteLine("Have same key in Dictionary," + id);
                    eventList.Remove(id);
                }
                eventList.Add(id, resource);
            }
        }

        public static string GetValue(string sKey)
        {
            // 创建实例 
            CreateInstance();
            Console.WriteLine(sKey + "aaaaa");
            string sValue = null;
            try
            {
                string language = LocalEnv.SystemEnv.GetEnvironment(Constant.LANGUAGEKEY);
                // The comparison ignores case, so "cn" also selects Chinese; any other value, null
                // included, selects English.
                if (String.Compare(language, CN_SIGN, true) == 0)
                {
                    // A missing key throws KeyNotFoundException, which the empty catch swallows,
                    // so GetValue returns null.
                    sValue = _eventCNList[sKey];
                }
                else
                {
                    sValue = _eventENList[sKey];
                }
            }
            catch (Exception)
            {
            }
            Console.WriteLine("aaaaa" + sValue);
            return sValue;
        }

        /// <summary>
        /// 创建静态实例
        /// </summary>
        public static ResourceUtil CreateInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both passed it from each building the
            // dictionaries.
            if (_instance == null)
            {
                lock (_lockHelper)
                {
                    if (_instance == null)
                    {
                        _instance = new ResourceUtil();
                    }
                }
            }
            return _instance;
        }
    }
}
