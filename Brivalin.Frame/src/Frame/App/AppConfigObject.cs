/*
 * Describes the applications a multi-app setup can offer and keeps the chosen set in static state.
 * AppConfigObject maps to an App XML element with its key, module key and workspace key, and
 * inherits its display names. AppsObject wraps the list under an Apps element.
 * AppManager.Initialize stores the flag and, only in multi-app mode, the list; callers set CurApp
 * separately.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brivalin.Frame.Language;

namespace Brivalin.Frame.App
{
    [XmlType("App")]
    public class AppConfigObject : LanguageObjectNew
    {
        public String Key { get; set; }

        public String ModuleKey { get; set; }
        public String WorkspaceKey { get; set; }

        public AppConfigObject()
        {
        }

        /// <summary>
        /// name and nameCN go into the inherited ViewName and ViewNameCN.
        /// </summary>
        public AppConfigObject(String key, String moduleKey, String wsKey, String name, String nameCN)
        {
            this.Key = key;
            this.ModuleKey = moduleKey;
            this.WorkspaceKey = wsKey;
            this.ViewName = name;
            this.ViewNameCN = nameCN;
        }
    }

    [XmlType("Apps")]
    public class AppsObject
    {
        /// <summary>
        /// Each entry serializes as a repeated App element directly under Apps, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("App")]
        public List<AppConfigObject> List { get; set; }
        public static String Key_Muti_App = "MutiApp"; //EnvironmentKey

        public AppsObject()
        {
            List = new List<AppConfigObject>();
        }
    }

    public class AppManager
    {
        public static bool IsMutiApps { get; private set; }
        public static AppsObject AppsConfig { get; private set; }
        public static AppConfigObject CurApp { get; set; }
        
        public static void Initialize(bool isMutiApps, AppsObject appsObject)
        {
            IsMutiApps = isMutiApps;
            // In single-app mode AppsConfig is left untouched, so it stays null unless an earlier
            // multi-app call set it.
            if(IsMutiApps)
            {
                AppsConfig = appsObject;
            }
        }
    }
}
