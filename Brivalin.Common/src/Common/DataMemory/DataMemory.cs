/*
 * Keeps name/value pairs per user in memory and mirrors each user's pairs to an XML file. The
 * first GetData or SetData for a user loads that user's file, if there is one, into a cached
 * dictionary, and later calls use only the cache. Every SetData rewrites the whole file from the
 * cached dictionary. One lock on the user table serializes reads, writes and loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Brivalin.Common.DataMemory
{
    /// <summary>
    /// Remembers screen values per user: one XML file a user (Folder/(user).memory.xml), read at first
    /// use and written on every SetData.
    /// </summary>
    public class DataMemory : IDataMemory
    {
        /// <summary>
        /// Maps a user name to that user's pairs, keyed by the combined location and key.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> users = new Dictionary<string, Dictionary<string, string>>();

        public DataMemory()
        {
            Folder = Constant.MYCONFIGPATH;
        }

        public string Folder { get; set; }

        public string GetData(string key, string location, string userName)
        {
            lock (users)
            {
                string value;
                return Values(userName).TryGetValue(Key(key, location), out value) ? value : null;
            }
        }

        public void SetData(string key, string value, string location, string userName)
        {
            lock (users)
            {
                Dictionary<string, string> values = Values(userName);
                // An existing entry is overwritten. A null value is written as an empty Data
                // element and comes back as an empty string after a reload.
                values[Key(key, location)] = value;
                XElement root = new XElement("DataMemory");
                foreach (KeyValuePair<string, string> kv in values)
                {
                    root.Add(new XElement("Data", new XAttribute("key", kv.Key), kv.Value));
                }
                // Creates the folder when it is missing, so the first save into a new folder
                // doesn't fail.
                Directory.CreateDirectory(Folder);
                root.Save(FileOf(userName));
            }
        }

        private static string Key(string key, string location)
        {
            // Example: key "Width" with location "Main" gives "Main/Width"; a null or empty
            // location uses the key alone.
            return string.IsNullOrEmpty(location) ? key : location + "/" + key;
        }

        private string FileOf(string userName)
        {
            return Path.Combine(Folder, userName + ".memory.xml");
        }

        private Dictionary<string, string> Values(string userName)
        {
            Dictionary<string, string> values;
            if (!users.TryGetValue(userName, out values))
            {
                values = new Dictionary<string, string>();
                if (File.Exists(FileOf(userName)))
                {
                    foreach (XElement e in XElement.Load(FileOf(userName)).Elements("Data"))
                    {
                        // When the file holds two Data elements with the same key, the later one
                        // replaces the earlier one.
                        values[(string)e.Attribute("key")] = e.Value;
                    }
                }
                users.Add(userName, values);
            }
            return values;
        }
    }
}
