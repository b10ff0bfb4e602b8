/*
 * Keeps a name-to-ServerInfo map with replace-on-put, a lookup that returns null when the name is
 * absent, a presence check and a snapshot of the names, plus a default name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.Common
{
    public class Environments
    {

        /// <summary>
        /// Static, so every Environments instance shares these entries while DefaultName stays per
        /// instance.
        /// </summary>
        private static Dictionary<String, ServerInfo> m_Dictionary = new Dictionary<String, ServerInfo>();

        public String DefaultName
        {
            get { return m_DefaultName; }
            set { m_DefaultName = value; }
        }

        public void PutEnvironment(String key, ServerInfo value)
        {
            if (m_Dictionary.ContainsKey(key))
            {
                m_Dictionary.Remove(key);
            }
            m_Dictionary.Add(key, value);
        }

        public ServerInfo GetEnvironment(String key)
        {
            ServerInfo value = null;
            if (!m_Dictionary.TryGetValue(key, out value))
            {
                value = null;
            }
            return value;
        }

        public bool IsSetEnvironment(String key)
        {
            return m_Dictionary.ContainsKey(key);
        }

        public String[] GetEnvironmentNames()
        {
            // Copies the keys into a new array in the dictionary's enumeration order; an empty map
            // yields an empty array, and later puts do not change an array already returned.
            Dictionary<String, ServerInfo>.KeyCollection.Enumerator enums = m_Dictionary.Keys.GetEnumerator();
            List<String> StrList = new List<string>();
            while (enums.MoveNext())
            {
                StrList.Add(enums.Current);
            }
            return StrList.ToArray();
        }
        private String m_DefaultName = null;
    }
}
