/*
 * Holds process-wide client settings in static state and fills them from XML. The main loader
 * reads user credentials, numbered system environment entries, numbered server definitions and the
 * auto-update host and port. The proxy loader reads proxy settings into SystemEnv and also pushes
 * them into WebServiceHelper. File loaders do nothing when the file is missing, and the string
 * loader does nothing on null. Loads add to or overwrite existing entries and never clear them, so
 * values from an earlier load stay unless replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Galvefen.Foundation.Communication.WebService;

namespace Brivalin.Common
{
    public class LocalEnv
    {
        /// <summary>
        /// All fields are static and created at type initialization, so every caller shares one
        /// UserInfo, one SystemEnv and one server map for the life of the process.
        /// </summary>
        private static SystemEnv m_SystemEnv = new SystemEnv();
        private static UserInfo m_UserInfo = new UserInfo();
        /// <summary>
        /// m_Doc is reused by the file and string loaders and holds the last main document loaded;
        /// the proxy file is kept in its own document so loading it does not replace the main one.
        /// </summary>
        private static XmlDocument m_Doc = new XmlDocument();
        //proxy
        private static XmlDocument m_DocProxy = new XmlDocument();
        /// <summary>
        /// Separate from the static map inside Environments; PutServerInfo and the XML loader fill
        /// only this one.
        /// </summary>
        private static Dictionary<String, ServerInfo> m_Dictionary = new Dictionary<String, ServerInfo>();

        private static string m_GuId;
        private static Environments m_Environments = new Environments();

        public static string GuId
        {
            get { return m_GuId; }
            set { m_GuId = value; }
        }

        public static Environments Environments
        {
            get { return m_Environments; }
        }

        // 服务器当前交易日期
        public static String LastTradeDate { get; set; }


        public static UserInfo UserInfo
        {
            get
            {
                return m_UserInfo;
            }
        }

        public static SystemEnv SystemEnv
        {
            get
            {
                return m_SystemEnv;
            }
        }

        #region ServerInfo管理函数

        /// <summary>
        /// Replaces any entry under the same key, so a later server with a duplicate name wins; a
        /// null key makes the dictionary throw ArgumentNullException.
        /// </summary>
        public static void PutServerInfo(String key, ServerInfo value)
        {
            if (m_Dictionary.ContainsKey(key))
            {
                m_Dictionary.Remove(key);
            }
            m_Dictionary.Add(key, value);
        }

        /// <summary>
        /// Returns null for an unknown key rather than throwing.
        /// </summary>
        public static ServerInfo GetServerInfo(String key)
        {
            ServerInfo value;
            if (m_Dictionary.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        public static bool IsSetServerInfo(String key)
        {
            return m_Dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Exposes the live dictionary, so callers that modify it bypass PutServerInfo.
        /// </summary>
        public static Dictionary<String, ServerInfo> ServerInfos
        {
            get
            {
                return m_Dictionary;
            }
        }
        #endregion

        #region LocalEvn管理函数

        #region Load &  Save

        /// <summary>
        /// Each SelectSingleNode path must exist: a missing node returns null and the following
        /// InnerText throws NullReferenceException, leaving the fields read up to that point
        /// already updated.
        /// </summary>
        private static void LoadFromXMLDoc(XmlDocument doc)
        {
            int nums = 0;
            //UserInfo (1)
            m_UserInfo.UserName = doc.SelectSingleNode("/LocalEnv/UserInfo/UserName").InnerText;
            m_UserInfo.GroupName = doc.SelectSingleNode("/LocalEnv/UserInfo/GroupName").InnerText;
            m_UserInfo.ReferenceId = doc.SelectSingleNode("/LocalEnv/UserInfo/ReferenceID").InnerText;
            m_UserInfo.Password = doc.SelectSingleNode("/LocalEnv/UserInfo/Password").InnerText;
            m_UserInfo.SessionId = doc.SelectSingleNode("/LocalEnv/UserInfo/SessionID").InnerText;
            m_UserInfo.PwdEncrypted = doc.SelectSingleNode("LocalEnv/UserInfo/PwdEncrypted").InnerText;
            m_UserInfo.PwdEncryptedType = doc.SelectSingleNode("/LocalEnv/UserInfo/PwdEncryptedType").InnerText;

            //SystemEnv(N)
            nums = Convert.ToInt32(doc.SelectSingleNode("/LocalEnv/SystemEnvs").Attributes["Nums"].Value);
            String key;
            String value1;
            // Entries are located by their Num attribute, not by document order: with Nums="2" the
            // loop reads SystemEnv[@Num='0'] and SystemEnv[@Num='1']. A non-numeric Nums makes
            // Convert.ToInt32 throw FormatException.
            for (int i = 0; i < nums; i++)
            {
                key = doc.SelectSingleNode("/LocalEnv/SystemEnvs/SystemEnv[@Num='" + i.ToString() + "']/Key").InnerText;
                value1 = doc.SelectSingleNode("/LocalEnv/SystemEnvs/SystemEnv[@Num='" + i.ToString() + "']/Value").InnerText;
                m_SystemEnv.PutEnvironment(key, value1);
            }
            // The same Num scheme applies to ServerInfos, and each server's Name attribute becomes
            // its key in the server map.
            nums = Convert.ToInt32(doc.SelectSingleNode("/LocalEnv/ServerInfos").Attributes["Nums"].Value);

            //serverInfo(N)
            for (int i = 0; i < nums; i++)
            {
                key = doc.SelectSingleNode("/LocalEnv/ServerInfos/ServerInfo[@Num='" + i.ToString() + "']").Attributes["Name"].InnerText;
                ServerInfo value = new ServerInfo();
                value.Host = doc.SelectSingleNode("/LocalEnv/ServerInfos/ServerInfo[@Num='" + i.ToString() + "']/Host").InnerText;
                value.Port = doc.SelectSingleNode("/LocalEnv/ServerInfos/ServerInfo[@Num='" + i.ToString() + "']/Port").InnerText;
                value.Protocal = doc.SelectSingleNode("/LocalEnv/ServerInfos/ServerInfo[@Num='" + i.ToString() + "']/Protocal").InnerText;
                value.Stub = doc.SelectSingleNode("/LocalEnv/ServerInfos/ServerInfo[@Num='" + i.ToString() + "']/Stub").InnerText;
                PutServerInfo(key, value);
            }

            //UpdateHost & UpdatePort (1)
            String UpdateHost = doc.SelectSingleNode("/LocalEnv/AutoUpdate/Host").InnerText;
            // The auto-update address is stored as ordinary SystemEnv entries under UpdateHost and
            // UpdatePort rather than in a separate field.
            SystemEnv.PutEnvironment("UpdateHost", UpdateHost);
            String UpdatePort = doc.SelectSingleNode("/LocalEnv/AutoUpdate/Port").InnerText;
            SystemEnv.PutEnvironment("UpdatePort", UpdatePort);
        }

        /// <summary>
        /// Reads seven values under /LocalEnv/Proxy and mirrors each into SystemEnv. The start
        /// flag, host, WS port, user and password are also copied into the static WebServiceHelper
        /// settings, while the proxy type and the CEDA port go only into SystemEnv.
        /// </summary>
        private static void LoadProxyFromXMLDoc(XmlDocument doc)
        {
            //是否启动代理
            String proxyStart = doc.SelectSingleNode("/LocalEnv/Proxy/Start").InnerText;
            SystemEnv.PutEnvironment("ProxyStart", proxyStart);
            // The flag is true only for the text true in any letter case, so True or TRUE enable
            // the proxy while yes, 1 or an empty value leave it off.
            Galvefen.Foundation.Communication.WebService.WebServiceHelper.ProxyStart = !string.IsNullOrEmpty(proxyStart) && "true".Equals(proxyStart.ToLower());

            //代理服务器类型
            String proxyType = doc.SelectSingleNode("/LocalEnv/Proxy/Type").InnerText;
            SystemEnv.PutEnvironment("ProxyType", proxyType);

            //代理host
            String proxyHost = doc.SelectSingleNode("/LocalEnv/Proxy/Host").InnerText;
            SystemEnv.PutEnvironment("ProxyHost", proxyHost);
            Galvefen.Foundation.Communication.WebService.WebServiceHelper.ProxyHost = proxyHost;

            //代理port
            String proxyPort = doc.SelectSingleNode("/LocalEnv/Proxy/Port_CEDA").InnerText;
            SystemEnv.PutEnvironment("ProxyPortCeda", proxyPort);

            String proxyPort_WS = doc.SelectSingleNode("/LocalEnv/Proxy/Port_WS").InnerText;
            SystemEnv.PutEnvironment("ProxyPortWs", proxyPort_WS);
            // Only the WS port is parsed; it must be an integer string, or Convert.ToInt32 throws
            // FormatException, and an empty element fails the same way.
            Galvefen.Foundation.Communication.WebService.WebServiceHelper.ProxyPort = Convert.ToInt32(proxyPort_WS);

            //代理用户名
            String proxyUser = doc.SelectSingleNode("/LocalEnv/Proxy/User").InnerText;
            SystemEnv.PutEnvironment("ProxyUser", proxyUser);
            Galvefen.Foundation.Communication.WebService.WebServiceHelper.ProxyUser = proxyUser;

            //代理密码
            String proxyPassword = doc.SelectSingleNode("/LocalEnv/Proxy/Password").InnerText;
            SystemEnv.PutEnvironment("ProxyPassword", proxyPassword);
            Galvefen.Foundation.Communication.WebService.WebServiceHelper.ProxyPass = proxyPassword;
        }

        /// <summary>
        /// A missing file is ignored without error and earlier settings stay in place; malformed
        /// XML makes Load throw XmlException.
        /// </summary>
        public static void LoadFromFile(String filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                //DOM
                m_Doc.Load(filePath);
                LoadFromXMLDoc(m_Doc);
            }
        }

        /// <summary>
        /// 加载config里面跟代理相关的属性
        /// </summary>
        /// <param name="filePath"></param>
        public static void LoadProxyFromFile(String filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                //DOM
                m_DocProxy.Load(filePath);
                LoadProxyFromXMLDoc(m_DocProxy);
            }
        }

        /// <summary>
        /// Null input is ignored; any other text must be well-formed XML, so an empty string makes
        /// LoadXml throw.
        /// </summary>
        public static void LoadFromXMLString(String strXML)
        {
            if (strXML != null)
            {
                //DOM
                m_Doc.LoadXml(strXML);
                LoadFromXMLDoc(m_Doc);
            }
        }
        #endregion
        #endregion

    }

}
