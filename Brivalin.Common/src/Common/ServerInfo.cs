/*
 * Defines two holders. ServerInfo keeps four string properties for a server's host, port, protocol
 * text and stub. SystemEnv is a string-to-string map with replace-on-put, null for missing keys
 * and a presence check; its constructor is internal, so code outside this assembly cannot create
 * one directly, and LocalEnv holds a shared instance.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Common
{
    public class ServerInfo
    {
        /// <summary>
        /// The port is kept as text and never parsed here.
        /// </summary>
        private String m_strHost;
        private String m_strPort;
        private String m_strProtocal;
        private String m_strStub;

        public String Host
        {
            get { return m_strHost; }
            set { m_strHost = value;}
        }

        public String Port
        {
            get { return m_strPort; }
            set { m_strPort = value;}
        }

        public String Protocal
        {
            get { return m_strProtocal; }
            set { m_strProtocal = value;}
        }


        public String Stub
        {
            get { return m_strStub; }
            set { m_strStub = value; }
        }

    }

    public class SystemEnv
    {
        private Dictionary<String, String> g_Dictionary;
        internal SystemEnv()
        {
            g_Dictionary = new Dictionary<string, string>();
        }

        public void PutEnvironment(String key, String value)
        {
            if (g_Dictionary.ContainsKey(key))
            {
                g_Dictionary.Remove(key);
            }
            g_Dictionary.Add(key, value);
        }

        /// <summary>
        /// A missing key returns null; since PutEnvironment can also store null, use
        /// IsSetEnvironment to tell the two cases apart.
        /// </summary>
        public String GetEnvironment(String key)
        {
            String value = "";
            if (g_Dictionary.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        public bool IsSetEnvironment(String key)
        {
            return g_Dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it are seen by every
        /// reader.
        /// </summary>
        public Dictionary<String, String> Environments
        {
            get
            {
                return g_Dictionary;
            }
        }


    }
}
