using System;
using System.Collections.Generic;
using Brivalin.Frame.Language;
using System.Xml.Serialization;

namespace Brivalin.Frame.Page
{
    /// <summary>
    /// BrivalinWorkspace
    /// </summary>
    [XmlType("Workspace")]
    public class BrivalinWorkspace : LanguageObjectNew
    {
        [XmlAttribute]
        public long Key { get; set; }
        
        /// <summary>
        /// 是否预定义布局
        /// </summary>
        [XmlAttribute]
        public bool IsPredefine { get; set; }

        /// <summary>
        /// Both item types are listed so float forms serialize as Form elements and read back as
        /// BrivalinFloatForm rather than as plain pages.
        /// </summary>
        [XmlArrayItem(Type = typeof(BrivalinPage))]
        [XmlArrayItem(Type = typeof(BrivalinFloatForm))]
        public List<BrivalinPage> Pages { get; set; }

        public BrivalinWorkspace()
        {
            Pages = new List<BrivalinPage>();
        }
    }
}
