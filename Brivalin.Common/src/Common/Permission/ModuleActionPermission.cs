/*
 * Holds module-to-action permissions in memory. Init folds a list of user module-action rows into
 * a dictionary keyed by module short name. IsActionAuthorised returns true only when the module is
 * present and its action list contains the action.
 */
using Galvefen.Model.DataManager.StaticData;
using System.Collections.Generic;

namespace Brivalin.Common.Permission
{
    public class ModuleActionPermission:IModuleActionPermission
    {
        Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
        /// <summary>
        /// Adds to existing entries without clearing them, so calling Init twice merges both lists.
        /// A duplicate action within a module is stored once, and a null list is ignored.
        /// </summary>
        public void Init(List<YmAtsuserMdulActions> roleModuleOpr)
        {
            if (roleModuleOpr != null)
            {
                foreach (var r in roleModuleOpr)
                {
                    List<string> sList = null;
                    if (dic.ContainsKey(r.ModuleShortname))
                    {
                        sList = dic[r.ModuleShortname];
                    }
                    else
                    {
                        sList = new List<string>();
                        dic.Add(r.ModuleShortname, sList);
                    }
                    if (!sList.Contains(r.ModuleActionShortname))
                    {
                        sList.Add(r.ModuleActionShortname);
                    }
                }
            }

        }

        public bool IsActionAuthorised(string moduleId, string actionId)
        {
            bool falg = false;
            if (dic.ContainsKey(moduleId))
            {
                if (dic[moduleId].Contains(actionId))
                {
                    falg = true;
                }
            }
            return falg;
        }
    }
}
