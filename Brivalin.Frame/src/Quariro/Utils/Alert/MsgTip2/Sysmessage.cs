/*
 * Serializable message record that implements ISysNote. It holds an attachment, an update date, a
 * link type and link value, and a group short name through plain get/set properties. Only Linktype
 * translates the value it stores.
 */
using Brivalin.Frame.Alert.Interface;
using System;

namespace Brivalin.Quariro.Utils.Alert.MsgTip2
{
    [Serializable]
    public class Sysmessage : ISysNote
    {
        private string m_attachment;

        public string Attachment
        {
            set { m_attachment = value; }

            get { return m_attachment; }
        }

        private DateTime m_updatedate;

        public DateTime Updatedate
        {

            set { m_updatedate = value; }

            get { return m_updatedate; }
        }

        private string m_linktype = "";

        /// <summary>
        /// 消息类型   0无链接 1有链
        /// </summary>
        public string Linktype
        {
            // Returns "0" only when the stored value is exactly "NO", case-sensitive; anything
            // else, including the initial "" or "no", yields "1".
            get
            {
                string LinkType = "1";
                if ("NO".Equals(m_linktype))
                {
                    LinkType = "0";
                }
                return LinkType;
            }
            set { m_linktype = value; }
        }

        private string m_linkvalue;

        public string Linkvalue
        {

            set { m_linkvalue = value; }

            get { return m_linkvalue; }
        }

        private string m_atsgroupShortname;

        public string AtsgroupShortname
        {
            set { m_atsgroupShortname = value; }
            get { return m_atsgroupShortname; }
        }
    }
}
