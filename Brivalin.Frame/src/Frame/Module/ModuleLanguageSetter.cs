/*
 * Applies translated strings to a WinForms control tree by reflection. Set recurses through child
 * controls. For each UserControl it loads the embedded resources of that control's type. Each
 * string key of the zh-chs set that also has a value in the target language is then applied: the
 * code follows the key's dotted path from a private field through public properties and assigns
 * the value. Both lookup helpers share one static per-type cache of reflection results, and
 * failures in the resource step are logged rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.Module
{
    public class ModuleLanguageSetter
    {
        /// <summary>
        /// Control的类型和他的属性键是确定的，控制缓存减少了大量的反射次数
        /// Type   -> Key : Prop
        /// </summary>
        private static Dictionary<Type, Dictionary<string, object>> cache = new Dictionary<Type, Dictionary<string, object>>();

        public static void Set(string language, object obj)//递归设置类中还有类
        {
            if (obj == null)
                return;

            // Children are processed depth-first before the control's own resources. Because a
            // UserControl is also a Control, nested UserControls are reached through this
            // recursion.
            if (obj is System.Windows.Forms.Control)
            {
                var control = obj as Control;
                foreach (Control c in control.Controls)
                {
                    Set(language, c);

                }
            }

            //每创建一个模块，都会在运行目录下查找格式为 部分名.language.dll 格式的多语言资源文件
            if (obj is System.Windows.Forms.UserControl)
            {
                try
                {
                    BrivalinConsole.WriteLine(obj.GetType().FullName);

                    ResourceManager rm = new ResourceManager(obj.GetType());
                    // The zh-chs set only supplies the keys to translate, and it must exist for
                    // that exact culture because tryParents is false. The target language may fall
                    // back to a parent culture. If either set is null, nothing is changed.
                    var rs_cn = rm.GetResourceSet(new CultureInfo("zh-chs"), true, false);
                    var rs_lang = rm.GetResourceSet(new CultureInfo(language), true, true);

                    if (rs_cn != null && rs_lang != null)
                    {
                        foreach (DictionaryEntry cn_value in rs_cn)
                        {
                            try
                            {
                                if (cn_value.Value is string)
                                {
                                    string key = cn_value.Key as string;
                                    string nowValue = rs_lang.GetString(key);
                                    if (nowValue != null)
                                    {
                                        // A key such as "panel1.Header.Text" names a private field
                                        // and then a property chain: panel1 is read, then its
                                        // Header property, and Text on that object receives the
                                        // string. A key without a dot is skipped.
                                        string[] keys = key.Split('.');
                                        if (keys.Length >= 2)
                                        {
                                            // With no matching private field, GetField returns
                                            // null and this line throws. The per-entry catch logs
                                            // the error and moves on to the next key.
                                            var p = GetPrivateField(obj, keys[0]).GetValue(obj); //遍历过程中的值
                                            for (int i = 1; i < keys.Length - 1; i++)
                                            {
                                                var change = GetPublicProperty(p, keys[i]);
                                                p = change.GetValue(p, null);
                                            }
                                            GetPublicProperty(p, keys[keys.Length - 1]).SetValue(p, nowValue, null);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                BrivalinConsole.WriteLine(ex);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Trying DeclaredOnly first avoids the AmbiguousMatchException that GetProperty raises
        /// when a derived type hides a base property of the same name.
        /// </summary>
        private static PropertyInfo GetPublicProperty(object obj, string prop)
        {
            Type t = obj.GetType();
            if (!cache.ContainsKey(t))
            {
                cache.Add(t, new Dictionary<string, object>());
            }
            Dictionary<string, object> dic = cache[t];
            if (!dic.ContainsKey(prop))
            {
                // Properties declared on the exact runtime type are tried first, then inherited
                // ones.
                dic.Add(prop, t.GetProperty(prop, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)
                    ?? t.GetProperty(prop, BindingFlags.Instance | BindingFlags.Public));
            }

            return dic[prop] as PropertyInfo;
        }

        /// <summary>
        /// Only the runtime type is searched, so a private field declared in a base class is not
        /// found. Results share the per-type cache with property lookups.
        /// </summary>
        private static FieldInfo GetPrivateField(object obj, string field)
        {
            Type t = obj.GetType();
            if (!cache.ContainsKey(t))
            {
                cache.Add(t, new Dictionary<string, object>());
            }
            Dictionary<string, object> dic = cache[t];
            if (!dic.ContainsKey(field))
            {
                dic.Add(field, t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic));
            }

            return dic[field] as FieldInfo;
        }

        /// <summary>
        /// Compiles a getter delegate. The object argument is cast to tgType, with no target for a
        /// static getter, and the value is boxed to object.
        /// </summary>
        static Func<object, object> CreateGetFunction(PropertyInfo prop, Type tgType)
        {
            var getM = prop.GetGetMethod();

            var target = Expression.Parameter(typeof(object), "target");

            var exBody =
                getM.IsStatic ?
                null :
                Expression.Convert(target, tgType);

            var exBody2 = Expression.Property(exBody, prop);

            var exBody3 = Expression.Convert(exBody2, typeof(object));

            return Expression.Lambda<Func<object, object>>(exBody3, target).Compile();
        }

        /// <summary>
        /// Compiles a setter delegate. The value is cast to the property's type, so a value of
        /// another type throws InvalidCastException when the delegate runs.
        /// </summary>
        static Action<object, object> CreateSetAction(PropertyInfo prop, Type tgType)
        {
            var setM = prop.GetSetMethod();

            var target = Expression.Parameter(typeof(object), "target");

            var val = Expression.Parameter(typeof(object), "value");

            var exBody =
                    setM.IsStatic ?
                    null :
                    Expression.Convert(target, tgType);

            var exVal = Expression.Convert(val, prop.PropertyType);

            var exBody2 =
                Expression.Call(
                    exBody,
                    setM,
                    exVal);

            return Expression.Lambda<Action<object, object>>(exBody2, target, val).Compile();
        }
    }

    internal class PropertyGetSet
    {
        public Func<object, object> GetFun { get; set; }
        public Action<object, object> SetFun { get; set; }
    }
}
