/*
 * A DevExpress time editor with the same stored query settings: a field name, an operator starting
 * at Equal, a logic join starting at And, and ExcludeIfEmpty starting at true. The setters store
 * values without checks, and the class itself never reads them.
 */
using Galvefen.Foundation.Condition;
using DevExpress.XtraEditors;

namespace Brivalin.UI.ExControl
{
    public class TimeEditEx:TimeEdit
    {
        private ConditionOperator _queryOperator = ConditionOperator.Equal;
        public ConditionOperator QueryOperator
        {
            get { return this._queryOperator; }
            set
            {
                this._queryOperator = value;
            }
        }
        public string QueryFieldName { get; set; }
        private bool _excludeIfEmpty = true;

        public bool ExcludeIfEmpty
        {
            get { return this._excludeIfEmpty; }
            set
            {
                this._excludeIfEmpty = value;
            }
        }

        private ConditionLogic _queryLogic = ConditionLogic.And;

        public ConditionLogic QueryLogic
        {
            get { return this._queryLogic; }
            set
            {
                this._queryLogic = value;
            }
        }
    }
}
