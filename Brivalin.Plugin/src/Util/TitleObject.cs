/*
 * Holds a title in English and in Chinese and chooses which one to show from the current UI
 * culture.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace Brivalin.Util
{
    /// <summary>
    /// 描述插件面板标题的名称
    /// </summary>
    public class TitleObject
    {
        /// <summary>
        /// 显示的名称
        /// </summary>
        protected string _viewName = "";
        /// <summary>
        /// Both names start out empty.
        /// </summary>
        protected string _viewNameCN = "";
        
        public TitleObject()
        {
        }

        /// <summary>
        /// With one name given, it is used for both languages.
        /// </summary>
        public TitleObject(string viewName)
        {
            _viewName = _viewNameCN = viewName;
        }

        public TitleObject(string viewName, string viewName_CN)
        {
            _viewName = viewName;
            _viewNameCN = viewName_CN;
        }

        /// <summary>
        /// 英文名称
        /// </summary>
        public virtual string ViewName
        {
            get
            {
                return _viewName;
            }
            set
            {
                _viewName = value;
            }
        }

        /// <summary>
        /// 当前名称
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            // DisplayName is computed, not stored, and XmlIgnore keeps it out of XML
            // serialization.
            get
            {
                // Only the exact culture name zh-CHS selects the Chinese name; every other
                // culture, including en and other Chinese culture names such as zh-CN, gets the
                // English name.
                switch (CultureInfo.CurrentUICulture.Name)
                {
                    case "zh-CHS": return _viewNameCN;
                    case "en": return _viewName;
                    default: return _viewName;
                }
            }
        }

        /// <summary>
        /// 中文名称
        /// </summary>
        public virtual string ViewNameCN
        {
            get
            {
                return _viewNameCN;
            }
            set
            {
                _viewNameCN = value;
            }
        }
    }
}
