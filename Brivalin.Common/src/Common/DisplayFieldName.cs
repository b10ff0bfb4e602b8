/*
 * A serializable description of one display column: its field name, bilingual captions, width,
 * alignment, visibility, formatting, sort and edit permissions and several flags. Its only logic
 * is DisplayName, which picks the caption for the current language.
 */
using DevExpress.Utils;
using System;
using System.ComponentModel;

namespace Brivalin.Common
{
    /// <summary>
    /// 显示字段名称
    /// </summary>
    [Serializable]
    public class DisplayFieldName
    {
        public string FieldName { get; set; }
        /// <summary>
        /// 是否是关键字
        /// </summary>
        [DefaultValue(false)]
        public bool IsKey { get; set; }
        /// <summary>
        /// 是否闪光灯
        /// </summary>
        [DefaultValue(false)]
        public bool Flash { get; set; }
        /// <summary>
        /// 刷新时不需要在明细而进行刷新的
        /// </summary>
        [DefaultValue(false)]
        public bool NoUpdate { get; set; }
        /// <summary>
        /// NameCN and NameEN are the two captions that DisplayName chooses between.
        /// </summary>
        public string NameCN { get; set; }
        public string NameEN { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// 列的默认宽度
        /// </summary>
        [DefaultValue(-1)]
        public int Width { get; set; }

        /// <summary>
        /// Alignment starts at HorzAlignment.Default, so the column keeps the grid's own alignment
        /// until this is set.
        /// </summary>
        private DevExpress.Utils.HorzAlignment _horzAlignment = DevExpress.Utils.HorzAlignment.Default;
        public DevExpress.Utils.HorzAlignment HorzAlignment
        {
            get { return _horzAlignment; }
            set { _horzAlignment = value; }
        }

        /// <summary>
        /// Visibility starts as true through this field initializer, so a column shows unless it is
        /// turned off.
        /// </summary>
        private bool _visable = true;
        /// <summary>
        /// 读取显示属性
        /// </summary>
        public bool Visable
        {
            get { return _visable; }
            set { _visable = value; }
        }

        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }

        /// <summary>
        /// 允许列表头，双击 进行点击排序
        /// </summary>
        private DefaultBoolean _allowSort = DefaultBoolean.False;
        /// <summary>
        /// Sorting starts explicitly off (DefaultBoolean.False) rather than inheriting the grid's
        /// default.
        /// </summary>
        public DefaultBoolean AllowSort
        {
            get { return _allowSort; }
            set { _allowSort = value; }
        }

        /// <summary>
        /// 允许编辑
        /// </summary>
        private bool _allowEdit = false;
        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; }
        }

        public string Expression { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        private string type;
        public string Type
        {
            get { return type; }
            set
            {
                // The value is stored as given, with no check.
                type = value;
            }
        }

        public string DisplayName
        {
            get
            {
                // Any language other than CN or EN falls through to NameCN. For EN it returns
                // NameEN even when that is null, without falling back to NameCN.
                switch (Brivalin.Quariro.Utils.Public.EnvDef.CurrentLanguageType)
                {
                    case Brivalin.Quariro.Utils.Public.Objects.LanguageType.CN: return NameCN;
                    case Brivalin.Quariro.Utils.Public.Objects.LanguageType.EN: return NameEN;
                }
                return NameCN;
            }
        }

    }
}
