/*
 * Turns XML message content into formatted output by running it through an XSLT stylesheet
 * embedded in the assembly. The content is UTF-8 encoded into a memory stream. The stylesheet is
 * read from a manifest resource, and the transform result is written into a string that replaces
 * the input.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// 消息展示内容的处理类
    /// </summary>
    public class XmlMsgContentProcesser : AbstractMsgContentProcesser
    {
        #region 重载IMsgContentProcesser的扩展方法
        /// <summary>
        /// 重载IMsgContentProcesser的扩展方法
        /// 将xml数据通过xslt处理，返回txt数据
        /// </summary>
        /// <param name="content">输入：原始数据（xml格式的字符串）</param>
        /// <returns>返回：经过xsltTransform处理后，格式化的字符串</returns>
        public override string ProcessingMsgContent(string content)
        {
            // Kept as the fallback: if any later step throws, the error message goes to the
            // console and this original content is returned.
            string txt = base.ProcessingMsgContent(content);
            try
            {
                Stream stm = new MemoryStream(Encoding.UTF8.GetBytes(txt));
                Assembly asm = Assembly.GetExecutingAssembly();
                AssemblyName thisExe = asm.GetName();
                string[] names = asm.GetManifestResourceNames();
                // The resource name is the assembly's simple name plus the folder path and file
                // name; if no resource has that name, loading fails and the original content is
                // returned.
                Stream stream = asm.GetManifestResourceStream(asm.GetName().Name + ".Alert.MsgTip2.MsgContent.defaultss.xslt");
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(XmlReader.Create(stream));
                StringBuilder sb = new StringBuilder();
                XmlWriter writer = XmlWriter.Create(sb);
                transform.Transform(XmlReader.Create(stm), writer);
                txt = sb.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return txt;
        }
        #endregion
    }

}
