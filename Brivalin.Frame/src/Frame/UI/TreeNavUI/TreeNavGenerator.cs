/*
 * Converts a module group tree into a TreeNavGroup tree and can print such a tree to the console
 * for inspection. Parse starts a recursive descent that mirrors every module group as a
 * TreeNavGroup linked to its parent and every module as a TreeNavItem that keeps the module itself
 * as Data. Only the two name fields are copied across, so anything else about a module has to be
 * reached through the item's Data.
 */
using Brivalin.Frame.Language;
using Brivalin.Frame.Module;
using System;
using System.Windows;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public class TreeNavGenerator
    {
        public static TreeNavGroup Test()
        {
            return null;
        }

        public static TreeNavGroup Parse(ModuleGroupObject moduleGroup)
        {
            TreeNavGroup root = new TreeNavGroup();

            // Each call receives a [parent, child] pair; the root's parent slot is null, so the
            // root ends up with a null Parent.
            TreeNavGroup[] treeNavGroups = new TreeNavGroup[2] { null, root };
            ModuleGroupObject[] moduleGroups = new ModuleGroupObject[2] { null, moduleGroup };
            ParseModuleGroup(treeNavGroups, moduleGroups);

            return root;
        }

        private static void ParseModuleGroup(TreeNavGroup[] treeNavGroup, ModuleGroupObject[] moduleGroupObject)
        {
            TreeNavGroup pNavGroup = treeNavGroup[0];
            TreeNavGroup cNavGroup = treeNavGroup[1];
            ModuleGroupObject pModuleGroup = moduleGroupObject[0];
            ModuleGroupObject cModuleGroup = moduleGroupObject[1];
            //解析自己
            CopyLanguageName(cNavGroup, cModuleGroup);
            cNavGroup.Parent = pNavGroup;
            //解析子Group
            foreach (ModuleGroupObject childModuleGroup in cModuleGroup.Groups)
            {
                TreeNavGroup childNavGroup = new TreeNavGroup();
                // The child is added to its parent's list before the recursive call fills it, so
                // child groups keep the module groups' order.
                cNavGroup.Groups.Add(childNavGroup);
                //递归
                ParseModuleGroup(new TreeNavGroup[2] { cNavGroup, childNavGroup }, new ModuleGroupObject[2] { cModuleGroup, childModuleGroup });
            }
            //解析子item
            foreach (ModuleObject childModuleGroup in cModuleGroup.Modules)
            {
                TreeNavItem childNavItem = new TreeNavItem();
                CopyLanguageName(childNavItem, childModuleGroup);
                childNavItem.Data = childModuleGroup;
                cNavGroup.Items.Add(childNavItem);
            }
        }

        public static void CopyLanguageName(LanguageObjectNew dest,LanguageObjectNew src)
        {
            dest.ViewName = src.ViewName;
            dest.ViewNameCN = src.ViewNameCN;
        }

        public static void Print(TreeNavGroup group)
        {
            int level = 0;
            Print(group, level);
        }

        /// <summary>
        /// Prints depth-first with two spaces of indent per level: a "(G)" group line, followed by
        /// " - " and the parent's name at any level above 0, then its items one level deeper, then
        /// its child groups recursively; any group printed above level 0 must therefore have a
        /// Parent.
        /// </summary>
        public static void Print(TreeNavGroup group,int level)
        {
            //打印自己
            PrintBlank(level);
            Console.Write("(G)" + group.DisplayName);
            if (level > 0)
            {
                Console.WriteLine(" - " + group.Parent.DisplayName);
            }
            else
            {
                Console.WriteLine();
            }
            //打印子Item
            level++;
            foreach (TreeNavItem item in group.Items)
            {
                PrintBlank(level);
                Console.WriteLine("(I)" + item.DisplayName);
            }
            //打印子Group
            foreach (TreeNavGroup childGroup in group.Groups)
            {
                Print(childGroup, level);
            }
        }

        private static void PrintBlank(int level)
        {
            for (int i = 0; i < level; i++)
            {
                Console.Write("  ");
            }
        }
    }
}
