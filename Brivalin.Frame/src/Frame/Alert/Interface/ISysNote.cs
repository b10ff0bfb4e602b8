/*
 * Abstract base for a system message record: plain properties for id, caption, type, publisher,
 * date, source, location and read flag, plus content handling built on a five-character format
 * prefix. Setting Msgcontent splits that prefix off into MsgContentType and stores only the rest,
 * so Msgcontent and MsgContentType must be copied or serialized together to keep a message intact.
 * Msgcontent1 then uses the stored type to build a short one-line preview, passing HTML content
 * through HtmlMsgContentProcesser.NoHTML first.
 */
using System;
using System.Xml.Serialization;
using Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent;

namespace Brivalin.Frame.Alert.Interface
{
    public abstract class ISysNote
    {
        private int m_sysmsgId = 0;
        private string m_msgcaption;
        private string m_msgcontent;
        private string m_msgtype;
        private string m_msgpublisher;
        private string m_publishdate;
        private string m_updateby;
        private string m_location;
        private Boolean m_isread;

        /// <summary>
        /// Starts as TXT and changes only through the MsgContentType setter or a Msgcontent value
        /// with a parsable prefix; a null, empty, short or unparsable value leaves the previous
        /// type in place.
        /// </summary>
        private MsgContentType m_msgContentType = MsgContentType.TXT; 

        /// <summary>
        /// Id值
        /// </summary>
        public int SysmsgId
        {
            get { return m_sysmsgId; }
            set { m_sysmsgId = value; }
        }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string Msgcaption
        {
            get { return m_msgcaption; }
            set { m_msgcaption = value; }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Msgcontent
        {
            get { return m_msgcontent; }
            set {
                string msgContent = value;
                // Null, empty or values under five characters are stored as given and never
                // parsed.
                if (!string.IsNullOrEmpty(msgContent) && msgContent.Length >= 5)
                {
                    // Example: for a 12-character value whose first five characters parse as a
                    // MsgContentType, the type is set from them and the remaining 7 characters are
                    // stored; exactly five parsable characters store an empty string.
                    string msgTypeStr = msgContent.Substring(0, 5);
                    msgContent = msgContent.Substring(5, msgContent.Length - 5);                    
                    try
                    {
                        // Parsing ignores case. When it throws, the catch puts back the whole
                        // original value, prefix included, and only writes the exception message
                        // to the console.
                        m_msgContentType = (MsgContentType)Enum.Parse(typeof(MsgContentType), msgTypeStr,true);
                    }
                    catch (Exception ex)
                    {
                        msgContent = value;
                        Console.WriteLine(ex.Message);
                    }
                }
                m_msgcontent = msgContent;
            }
        }

        /// <summary>
        /// Read-only preview. For HTML, the NoHTML output is trimmed of leading and trailing
        /// newlines and only its first line is kept; any type is then cut to 25 characters, so a
        /// 40-character TXT message yields its first 25.
        /// </summary>
        public string Msgcontent1
        {
            get
            {
                string msg = m_msgcontent;
                if (m_msgContentType.Equals(MsgContentType.HTML))
                {
                    msg = Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent.HtmlMsgContentProcesser.NoHTML(m_msgcontent).Trim(new char[] { '\n' });
                    string[] str = msg.Split(new char[] { '\n' });
                    if (str != null && str.Length > 0)
                    {
                        msg = str[0];
                    }
                }                
                if (!string.IsNullOrEmpty(msg) && msg.Length > 25)
                {
                    msg = msg.Substring(0, 25);
                }

                return msg;
            }
        }

        /// <summary>
        /// 消息类型
        /// </summary>
        public string Msgtype
        {
            get { return m_msgtype; }
            set { m_msgtype = value; }
        }
        /// <summary>
        /// 消息发布者
        /// </summary>
        public string Msgpublisher
        {
            get { return m_msgpublisher; }
            set { m_msgpublisher = value; }
        }
        /// <summary>
        /// 发布日期
        /// </summary>
        public string Publishdate
        {
            get { return m_publishdate; }
            set { m_publishdate = value; }
        }
        /// <summary>
        /// 数据来源
        /// </summary>
        public string Updateby
        {
            get { return m_updateby; }
            set { m_updateby = value; }
        }
        /// <summary>
        /// 工位名
        /// </summary>
        public string Location
        {
            get { return m_location; }
            set { m_location = value; }
        }
        /// <summary>
        /// 是否已读
        /// </summary>
        public Boolean Isread
        {
            get { return m_isread; }
            set { m_isread = value; }
        }
        /// <summary>
        /// Derived from the Msgcontent prefix; serialized separately because the prefix is not kept in Msgcontent.
        /// </summary>
        public MsgContentType MsgContentType
        {
            get
            {
                return m_msgContentType;
            }
            set
            {
                m_msgContentType = value;
            }
        }
    }
}
