using System.Collections.Generic;
using Brivalin.Frame.Language;
using Brivalin.Plugin.Imp;
using DevExpress.XtraTab;
using System.Windows;
using System.Xml.Serialization;

namespace Brivalin.Frame.Page
{
    [XmlType("Page")]
    public class BrivalinPage : LanguageObjectNew
    {
        [XmlAttribute]
        public int Count { get; set; }
        
        /// <summary>
        /// 是否当前选中Tab页
        /// </summary>
        [XmlAttribute]
        public bool IsSelectedPage { get; set; }

        ///<summary>
        ///是否为锁定状态
        ///</summary>
        [XmlAttribute]
        public bool IsLocked { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public BrivalinSize Size { get; set; }

        /// <summary>
        /// Gets or sets the containers.
        /// </summary>
        /// <value>The containers.</value>
        public List<BrivalinContainer> Containers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is popup.
        /// </summary>
        /// <value><c>true</c> if this instance is popup; otherwise, <c>false</c>.</value>
        [XmlAttribute]
        public bool IsPopup { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public BrivalinLocation Location { get; set; }

        /// <summary>
        /// Gets or sets the state of the window.
        /// </summary>
        /// <value>The state of the window.</value>
        public WindowState WindowState { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrivalinPage"/> class.
        /// </summary>
        public BrivalinPage()
        {
            IsPopup = false;
            Containers = new List<BrivalinContainer>();
            Size = new BrivalinSize();
            _dic = new Dictionary<BrivalinModuleSerial, IPluginNew>();
        }

        /// <summary>
        /// Looks up the live plug-in instance for a serialized module entry; returns null rather
        /// than throwing when none is stored yet, which the layout builder relies on to decide
        /// whether to create one.
        /// </summary>
        public IPluginNew this[BrivalinModuleSerial module]
        {
            set { _dic[module] = value; }
            get
            {
                IPluginNew instance = null;
                if (_dic.ContainsKey(module))
                    instance = _dic[module];
                return instance;
            }
        }

        /// <summary>
        /// Drops cached plug-in instances so a stored layout no longer holds on to them; the next
        /// rebuild creates fresh modules.
        /// </summary>
        public void ClearIntanceDic()
        {
            _dic.Clear();
        }

        /// <summary>
        /// Live instances keyed by module entry object (reference equality, since
        /// BrivalinModuleSerial does not override Equals), so two equal-looking entries get
        /// separate instances. Not serialized because it is private.
        /// </summary>
        private Dictionary<BrivalinModuleSerial, IPluginNew> _dic;
    }

    /// <summary>
    /// Floating-window page; hides the base Location and WindowState with WinForms types so the
    /// serialized form records a Forms window state instead of the WPF one.
    /// </summary>
    [XmlType("Form")]
    public class BrivalinFloatForm : BrivalinPage
    {
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public new BrivalinLocation Location { get; set; }
        /// <summary>
        /// Gets or sets the state of the window.
        /// </summary>
        /// <value>The state of the window.</value>
        public new System.Windows.Forms.FormWindowState WindowState { get; set; }
    }

    /// <summary>
    /// BrivalinContainer
    /// </summary>
    [XmlType("Container")]
    public class BrivalinContainer
    {
        [XmlAttribute]
        public int Count { get; set; }
        public BrivalinLocation Location { get; set; }
        public BrivalinSize Size { get; set; }
        //是否页签可见
        public bool IsTabVisible { get; set; }
        //页签方向
        public TabHeaderLocation TabLocation { get; set; }
        public List<BrivalinModuleSerial> Plugins { get; set; }

        public BrivalinContainer()
        {
            Location = new BrivalinLocation();
            Size = new BrivalinSize();
            Plugins = new List<BrivalinModuleSerial>();
        }
    }

    /// <summary>
    /// BrivalinModule
    /// </summary>
    [XmlType("Plugin")]
    public class BrivalinModuleSerial : LanguageObjectNew
    {
        [XmlAttribute]
        public int TitleColor { get; set; } 
        [XmlAttribute]
        public string ModuleID { get; set; }

        public const string PARAMS_NODE = "Params";

        
        /// <summary>
        /// Captures any unmatched child element during XML deserialization, so the module's
        /// free-form parameter XML round-trips untouched.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlNode Params { get; set; }

        [XmlAttribute]
        public bool IsMax { get; set; }  //是否窗口过大
        
        [XmlAttribute]
        public bool TitleVisible { get; set; }

        [XmlAttribute]
        public bool ToolbarVisible { get; set; }

        /// <summary>
        /// 由字符串创建别名为Params的XmlNode
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode CreateParamsNode(string str)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<").Append(PARAMS_NODE).Append(">");
            sb.Append(str);
            sb.Append("</").Append(PARAMS_NODE).Append(">");
            doc.LoadXml(sb.ToString());
            return doc.SelectSingleNode("//" + PARAMS_NODE);

        }//end method
    }
    /// <summary>
    /// BrivalinSize
    /// </summary>
    [XmlType("Size")]
    public class BrivalinSize
    {
        [XmlAttribute]
        public int Width { get; set; }
        [XmlAttribute]
        public int Height { get; set; }
    }

}
