// Stand-in for Galvefen.Foundation.Condition: query criteria sent with every DAL Select, applied to rows by property name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Galvefen.Foundation.Utils.Condition;

namespace Galvefen.Foundation.Condition
{
    public enum ConditionOperator
    {
        Equal,
        NotEquals,
        GreaterThanEqual,
        In
    }

    public enum ConditionLogic
    {
        And,
        Or
    }

    // One criterion. Value is a string, a decimal or (for In) a list of strings.
    public class ConditionInfo
    {
        public ConditionInfo(string fieldName, string value, ConditionOperator conditionOperator, bool excludeIfEmpty)
            : this(fieldName, (object)value, conditionOperator, excludeIfEmpty)
        {
        }

        internal ConditionInfo(string fieldName, object value, ConditionOperator conditionOperator, bool excludeIfEmpty)
        {
            FieldName = fieldName;
            Value = value;
            Operator = conditionOperator;
            ExcludeIfEmpty = excludeIfEmpty;
        }

        public string FieldName { get; private set; }
        public object Value { get; private set; }
        public ConditionOperator Operator { get; private set; }
        public bool ExcludeIfEmpty { get; private set; }

        // A criterion with ExcludeIfEmpty and a null or "" value means "any" and is not applied.
        public bool IsApplied
        {
            get { return !(ExcludeIfEmpty && (Value == null || "".Equals(Value))); }
        }

        public bool Matches(object row)
        {
            PropertyInfo property = Condition.FindProperty(row.GetType(), FieldName);
            if (!IsApplied || property == null)
            {
                return true;
            }
            object actual = property.GetValue(row, null);
            switch (Operator)
            {
                case ConditionOperator.NotEquals:
                    return Compare(actual, Value) != 0;
                case ConditionOperator.GreaterThanEqual:
                    return actual != null && Compare(actual, Value) >= 0;
                case ConditionOperator.In:
                    IEnumerable values = Value as IEnumerable;
                    return values != null && !(Value is string) && values.Cast<object>().Any(v => Compare(actual, v) == 0);
                default:
                    return Compare(actual, Value) == 0;
            }
        }

        // When either side is a number both compare as numbers, otherwise as invariant text (so codes
        // such as "01" and "1" differ); null sorts first.
        internal static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            string sa = Convert.ToString(a, CultureInfo.InvariantCulture);
            string sb = Convert.ToString(b, CultureInfo.InvariantCulture);
            decimal da, db;
            if (!(a is string && b is string)
                && decimal.TryParse(sa, NumberStyles.Number, CultureInfo.InvariantCulture, out da)
                && decimal.TryParse(sb, NumberStyles.Number, CultureInfo.InvariantCulture, out db))
            {
                return da.CompareTo(db);
            }
            return string.CompareOrdinal(sa, sb);
        }
    }

    public class Condition
    {
        public Condition()
        {
            Conditions = new List<ConditionInfo>();
            OrderInfos = new List<OrderInfo>();
        }

        public string TableName { get; set; }
        public List<ConditionInfo> Conditions { get; private set; }
        public List<OrderInfo> OrderInfos { get; private set; }

        public void AndCondition(ConditionInfo info)
        {
            Conditions.Add(info);
        }

        public void AndCondition(string fieldName, string value)
        {
            AndCondition(fieldName, value, ConditionOperator.Equal, true);
        }

        public void AndCondition(string fieldName, decimal value)
        {
            Conditions.Add(new ConditionInfo(fieldName, (object)value, ConditionOperator.Equal, true));
        }

        public void AndCondition(string fieldName, string value, ConditionOperator conditionOperator)
        {
            AndCondition(fieldName, value, conditionOperator, true);
        }

        public void AndCondition(string fieldName, string value, ConditionOperator conditionOperator, bool excludeIfEmpty)
        {
            Conditions.Add(new ConditionInfo(fieldName, value, conditionOperator, excludeIfEmpty));
        }

        public void AndCondition(string fieldName, List<string> values, ConditionOperator conditionOperator)
        {
            Conditions.Add(new ConditionInfo(fieldName, (object)values, conditionOperator, true));
        }

        // True when the row meets every criterion. Fields are matched to properties ignoring case and
        // underscores; a criterion on a field the row does not have is not applied.
        public bool Matches(object row)
        {
            return Conditions.All(c => c.Matches(row));
        }

        // The matching rows, sorted (stably) by OrderInfos.
        public List<T> Filter<T>(IEnumerable<T> rows)
        {
            Comparison<T> comparison = (x, y) =>
            {
                foreach (OrderInfo order in OrderInfos)
                {
                    PropertyInfo property = FindProperty(typeof(T), order.FieldName);
                    int c = property == null ? 0 : ConditionInfo.Compare(property.GetValue(x, null), property.GetValue(y, null));
                    if (c != 0)
                    {
                        return order.OrderType == OrderType.DESC ? -c : c;
                    }
                }
                return 0;
            };
            return rows.Where(r => Matches(r)).OrderBy(r => r, Comparer<T>.Create(comparison)).ToList();
        }

        internal static PropertyInfo FindProperty(Type type, string fieldName)
        {
            string name = (fieldName ?? "").Replace("_", "");
            return type.GetProperties().FirstOrDefault(p => string.Equals(p.Name.Replace("_", ""), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
