/*
 * Builds a lazily created singleton that turns the login permission feed in
 * LocalParams.PLUGINS_PARAM into a two-level map from module name to action name to that action's
 * precondition and action state. The constructor walks each component of the feed and collects
 * four named fields. It then strips CDATA markers, turns the text null into a real null and files
 * the entry only when an action name is present. Lookups report whether an action is listed and
 * return its stored precondition or state. UnInstance drops the instance, so the next Instance
 * call rebuilds from whatever feed is installed at that moment.
 */
using Galvefen.Message;
using Brivalin.Quariro.Utils.Constants;
using System;
using System.Collections.Generic;

namespace Brivalin.Quariro.Utils.Handlers
{
    public class AuthorisedConstants
    {
        /// <summary>
        /// Taken only by UnInstance; Instance creates the object without taking it.
        /// </summary>
        private static object _lockObject = new object();
        private static AuthorisedConstants instance = null;

        /// <summary>
        /// The outer key is the module short name and the inner key the action short name; a module
        /// appears only if at least one of its rows carried an action name.
        /// </summary>
        private Dictionary<string, Dictionary<string, ConditionConstants>> authorised = new Dictionary<string, Dictionary<string, ConditionConstants>>();
        private AuthorisedConstants()
        {
            // PLUGINS_PARAM must be set before the first Instance call; if it is null, msg is null
            // and the loop condition throws NullReferenceException.
            GALVEFENFeedMessage msg = LocalParams.PLUGINS_PARAM;
            // Each NextComponent call moves to the next component (an ACCESS element in the sample
            // feed of Main), and the inner loop reads its fields with Next until that returns
            // null. The four locals are reset for each row, so values never carry over between
            // rows, and a field repeated within one row keeps its last value.
            while (msg.NextComponent() != null)
            {
                string MODULESHORTNAME = null;
                string MODULEACCTIONSSHORTNAME = null;
                string PRECONDITION = null;
                string ACTIONSSTATE = null;
                IField f = null;
                while ((f = msg.Next()) != null)
                {
                    if (f.GetFieldName().Equals("MODULESHORTNAME")) { MODULESHORTNAME = f.GetFieldValue(); }
                    if (f.GetFieldName().Equals("MODULEACCTIONSSHORTNAME")) { MODULEACCTIONSSHORTNAME = f.GetFieldValue(); }
                    if (f.GetFieldName().Equals("PRECONDITION")) { PRECONDITION = f.GetFieldValue(); }
                    if (f.GetFieldName().Equals("ACTIONSSTATE")) { ACTIONSSTATE = f.GetFieldValue(); }
                }
                if (PRECONDITION != null)
                {
                    // Removes CDATA markers left in the text, so <![CDATA[123123]]> becomes
                    // 123123; the literal null or NULL then means there is no precondition.
                    PRECONDITION = PRECONDITION.Replace("<![CDATA[", "").Replace("]]>", "");
                    if ("null".Equals(PRECONDITION) || "NULL".Equals(PRECONDITION))
                    {
                        PRECONDITION = null;
                    }
                }
                if (ACTIONSSTATE != null)
                {
                    ACTIONSSTATE = ACTIONSSTATE.Replace("<![CDATA[", "").Replace("]]>", "");
                    if ("null".Equals(ACTIONSSTATE) || "NULL".Equals(ACTIONSSTATE))
                    {
                        ACTIONSSTATE = null;
                    }
                }
                // Rows without an action name are skipped, so a module listed only by name, such
                // as Folder in the sample, is not recorded and IsActionAuthorised returns false
                // for it. A row that has an action but no module name makes ContainsKey throw
                // ArgumentNullException.
                if (MODULEACCTIONSSHORTNAME != null && !"".Equals(MODULEACCTIONSSHORTNAME))
                {
                    if (authorised.ContainsKey(MODULESHORTNAME))
                    {
                        Dictionary<string, ConditionConstants> conditions = authorised[MODULESHORTNAME];
                        // A repeated module/action pair overwrites the earlier precondition and
                        // state, including with null.
                        if (conditions.ContainsKey(MODULEACCTIONSSHORTNAME))
                        {
                            ConditionConstants cc = conditions[MODULEACCTIONSSHORTNAME];
                            cc.PRECONDITION = PRECONDITION;
                            cc.ACTIONSSTATE = ACTIONSSTATE;
                        }
                        else
                        {
                            ConditionConstants cc = new ConditionConstants();
                            cc.PRECONDITION = PRECONDITION;
                            cc.ACTIONSSTATE = ACTIONSSTATE;
                            conditions.Add(MODULEACCTIONSSHORTNAME, cc);
                        }
                    }
                    else
                    {
                        Dictionary<string, ConditionConstants> conditions = new Dictionary<string, ConditionConstants>();
                        ConditionConstants cc = new ConditionConstants();
                        cc.PRECONDITION = PRECONDITION;
                        cc.ACTIONSSTATE = ACTIONSSTATE;
                        conditions.Add(MODULEACCTIONSSHORTNAME, cc);
                        authorised.Add(MODULESHORTNAME, conditions);
                    }
                }
            }
        }

        //*****全局释放******
        public static void UnInstance()
        {
            // After this, the next Instance call rebuilds the map from the current PLUGINS_PARAM.
            lock (_lockObject)
            {
                if (instance != null)
                {
                    instance = null;
                }
            }
        }

        /// <summary>
        /// The map is built once from the feed current at the first call, and a later change to
        /// PLUGINS_PARAM has no effect until UnInstance is called. PLUGINS_PARAM must be non-null
        /// here, since ToXML is called on it on every call.
        /// </summary>
        public static AuthorisedConstants Instance()
        {
            if (instance == null)
            {
                instance = new AuthorisedConstants();
            }
            string xml = LocalParams.PLUGINS_PARAM.ToXML();
            return instance;
        }

        /// <summary>
        /// True only when both the module and the action were filed. A null moduleName makes
        /// ContainsKey throw ArgumentNullException, unlike the two lookups below, which return null
        /// for null or empty names.
        /// </summary>
        public bool IsActionAuthorised(string moduleName, string actionName)
        {
            if (authorised.ContainsKey(moduleName))
            {
                Dictionary<string, ConditionConstants> conditions = authorised[moduleName];
                if (conditions.ContainsKey(actionName))
                {
                    return true;
                }
                else { return false; }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null for an empty name, for an unknown pair, or for a pair whose precondition
        /// was absent or given as the text null, so a null result alone does not show whether the
        /// action is authorised.
        /// </summary>
        public string PerCondition(string moduleName, string actionName)
        {
            if (moduleName == null || "".Equals(moduleName) || actionName == null || "".Equals(actionName))
            {
                return null;
            }
            if (authorised.ContainsKey(moduleName))
            {
                Dictionary<string, ConditionConstants> conditions = authorised[moduleName];
                if (conditions.ContainsKey(actionName))
                {
                    ConditionConstants cc = conditions[actionName];
                    return cc.PRECONDITION;
                }
                else { return null; }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same lookup as PerCondition, but it returns the stored action state.
        /// </summary>
        public string ActionState(string moduleName, string actionName)
        {
            if (moduleName == null || "".Equals(moduleName) || actionName == null || "".Equals(actionName))
            {
                return null;
            }
            if (authorised.ContainsKey(moduleName))
            {
                Dictionary<string, ConditionConstants> conditions = authorised[moduleName];
                if (conditions.ContainsKey(actionName))
                {
                    ConditionConstants cc = conditions[actionName];
                    return cc.ACTIONSSTATE;
                }
                else { return null; }
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Builds a GALVEFENFeedMessage from an inline XML feed, installs it as
        /// LocalParams.PLUGINS_PARAM in place of any feed already there, and prints six lookups. If
        /// an instance already exists, Instance returns that one and the new feed is not read.
        /// </summary>
        static void Main(String[] args)
        {
            GALVEFENFeedMessage plugins = new GALVEFENFeedMessage();
            string pluginsRights = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<ATSFEED version=\"0.1\">" +
                "	<Header Primary=\"\" Source=\"AccessModulesService\">" +
                "		<MsgType type=\"S\">AccessModules</MsgType>" +
                "		<Code type=\"S\">0000</Code>" +
                "		<Comment type=\"S\">Success!</Comment>" +
                "	</Header>" +
                "	<Body>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">ExpectedFlowLogGUI</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Blotter.Confirm</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Folder</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">CurrencyRate</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Limit Definition</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">CL Monitor</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Document Blotter</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Instrument Risk</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Limit Coverage</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Location</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Institution</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">User</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Insert</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Blotter.Approve</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Capture.Deal</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Capture.Reject</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Capture.Update</MODULEACCTIONSSHORTNAME>" +
                "			<PRECONDITION type=\"S\">" +
                "				<![CDATA[sdfjsdfj]]>" +
                "			</PRECONDITION>" +
                "			<ACTIONSSTATE type=\"S\">" +
                "				<![CDATA[123123]]>" +
                "			</ACTIONSSTATE>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Capture.Approve</MODULEACCTIONSSHORTNAME>" +
                "			<PRECONDITION type=\"S\">" +
                "				<![CDATA[sdfjsdfj]]>" +
                "			</PRECONDITION>" +
                "			<ACTIONSSTATE type=\"S\">" +
                "				<![CDATA[123123]]>" +
                "			</ACTIONSSTATE>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Deal Blotter</MODULESHORTNAME>" +
                "			<MODULEACCTIONSSHORTNAME type=\"S\">Blotter.Submit</MODULEACCTIONSSHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Role</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Risk Manager</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Currencies</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">TimeBand</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "		<ACCESS type=\"T\">" +
                "			<MODULESHORTNAME type=\"S\">Test</MODULESHORTNAME>" +
                "		</ACCESS>" +
                "	</Body>" +
                "	<Trailer>" +
                "		<SignatureLength type=\"I\">0</SignatureLength>" +
                "		<Signature type=\"S\"/>" +
                "		<CheckSum type=\"I\">118</CheckSum>" +
                "	</Trailer>" +
                "</ATSFEED>";

            plugins.FromXml(pluginsRights);
            LocalParams.PLUGINS_PARAM = plugins;
            AuthorisedConstants ac = AuthorisedConstants.Instance();
            // With the sample feed, Capture.Update and Capture.Approve return the texts sdfjsdfj
            // and 123123 with the CDATA markers removed. Both IsActionAuthorised calls print True
            // because those rows have action names.
            Console.WriteLine(ac.PerCondition("Deal Blotter", "Capture.Update"));
            Console.WriteLine(ac.ActionState("Deal Blotter", "Capture.Update"));
            Console.WriteLine(ac.PerCondition("Deal Blotter", "Capture.Approve"));
            Console.WriteLine(ac.ActionState("Deal Blotter", "Capture.Approve"));
            Console.WriteLine(ac.IsActionAuthorised("Deal Blotter", "Capture.Deal"));
            Console.WriteLine(ac.IsActionAuthorised("ExpectedFlowLogGUI", "Blotter.Confirm"));
            Console.ReadLine();

        }
    }
}
