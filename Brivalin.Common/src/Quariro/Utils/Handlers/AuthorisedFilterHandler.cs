/*
 * Decides whether an XML record passes a permission filter by turning the filter XML into an XSLT
 * stylesheet and running it over the record. GetXslStyle emits one template for the given match
 * pattern and, for each CRITERIA element, an xsl:if that writes the marker TONGGUO when all of its
 * conditions hold. XmlTransfrorm applies the stylesheet, and IsAuthorised looks for the marker in
 * the output. Values are quoted through ToXPathLiteral, and the SUBUSERLIST rule expands to the
 * current user's child users plus the user name from LocalEnv.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Foundation.Utils.Logger;

namespace Brivalin.Quariro.Utils.Handlers
{
    public class AuthorisedFilterHandler
    {
        /// <summary>
        /// Created eagerly at type initialization; the class has no instance fields, so one shared
        /// instance serves all callers.
        /// </summary>
        private static AuthorisedFilterHandler instance = new AuthorisedFilterHandler();
        private AuthorisedFilterHandler()
        {
        }
        public static AuthorisedFilterHandler Instance()
        {
            return instance;
        }
        public bool IsAuthorised(String source, String filter, String match)
        {
            // An absent filter or record means no restriction, so the check passes.
            if (filter == null || "".Equals(filter) || source == null || "".Equals(source))
            {
                return true;
            }
            String xslStyle = GetXslStyle(filter, match);

            String newXML = XmlTransfrorm(source, xslStyle);
            // Several CRITERIA act as alternatives, and the marker appears if any one xsl:if
            // fires. A filter that fails to parse yields no xsl:if, so the output has no marker
            // and the check fails; the marker must be found at an index above zero.
            if (newXML != null && newXML.IndexOf("TONGGUO") > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取当前用户下所有交易账户
        /// </summary>
        /// <returns></returns>
        private static String[] GetUserList()
        {
            // Child users come first and the logged-in user name last: children a and b give [a,
            // b, UserName], and with no children the array holds only UserName.
            var childUserList = LocalParams.CURRENT_CHILD_ATSUSER;
            var userList = new String[childUserList.Count + 1];
            for (int i = 0; i < childUserList.Count; i++)
            {
                userList[i] = childUserList[i];
            }
            userList[userList.Length - 1] = LocalEnv.UserInfo.UserName;
            return userList;
        }

        /// <summary>
        /// Parses both the record and the stylesheet from strings, runs the transform into memory,
        /// decodes the bytes as UTF-8 and logs the result at Info level; malformed XML in either
        /// input throws XmlException.
        /// </summary>
        private String XmlTransfrorm(String xmlStr, String xslStyle)
        {

            System.IO.StringReader xmlSR = new System.IO.StringReader(xmlStr);
            XPathDocument myXPathDoc = new XPathDocument(xmlSR);
            XPathNavigator myXPathNav = myXPathDoc.CreateNavigator();


            System.IO.StringReader xslSR = new System.IO.StringReader(xslStyle);
            XPathDocument myXslDoc = new XPathDocument(xslSR);
            XPathNavigator myxslNav = myXslDoc.CreateNavigator();
            XslTransform myTransform = new XslTransform();
            myTransform.Load(myxslNav);
            System.IO.MemoryStream resultStream = new System.IO.MemoryStream();
            myTransform.Transform(myXPathNav, null, resultStream);
            String newxml = Encoding.UTF8.GetString(resultStream.ToArray());
            LoggerManager.Instance().GetRootLogger().Info(newxml);
            return newxml;
        }

        /// <summary>
        /// 生成可安全放入 XSL 属性中的 XPath 字符串字面量
        /// </summary>
        private static String ToXPathLiteral(String value)
        {
            // A null value becomes the empty literal ''.
            if (value == null)
            {
                value = "";
            }
            String literal;
            if (value.IndexOf('\'') < 0)
            {
                literal = "'" + value + "'";
            }
            else if (value.IndexOf('"') < 0)
            {
                literal = "\"" + value + "\"";
            }
            else
            {
                // When the value has both quote kinds, it is split at each apostrophe and rejoined
                // with concat: a'b"c becomes concat('a', "'", 'b"c').
                literal = "concat('" + value.Replace("'", "', \"'\", '") + "')";
            }
            // Escaping turns quotes, ampersands and angle brackets into entities so the literal
            // can sit inside the double-quoted test attribute; the XSL parser restores them before
            // XPath evaluates the test.
            return System.Security.SecurityElement.Escape(literal);
        }

        private String GetXslStyle(String filter, String match)
        {
            String xslStyle = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">";
            // match is inserted as given, so it must be a valid XSLT pattern that contains no
            // double quote.
            xslStyle += "<xsl:template match=\"" + match + "\">";
            var xmlDocument = new XmlDocument();
            // A filter that is not well-formed XML is ignored here, which leaves an empty document
            // and therefore no conditions.
            try
            {
                xmlDocument.LoadXml(filter);
            }
            catch
            {
            }
            // The filter's root element must be FILTER; each CRITERIA child becomes one xsl:if
            // whose conditions are joined with and.
            var xmlNodes = xmlDocument.SelectNodes("./FILTER/CRITERIA");
            foreach (XmlNode xmlNode in xmlNodes)
            {
                var childNodeList = xmlNode.ChildNodes;
                xslStyle += "<xsl:if test=\"";
                for (int i = 0; i < childNodeList.Count; i++)
                {
                    XmlNode childNode = childNodeList[i];
                    // Element names map to record fields by dropping underscores and upper-casing,
                    // so deal_type becomes DEALTYPE.
                    var field = childNode.Name.Replace("_", "").ToUpper();
                    var rule = childNode.InnerText;
                    // The rule SYSDATE is replaced with today's local date in yyyyMMdd form.
                    if ("SYSDATE".Equals(rule))
                    {
                        rule = DateTime.Now.ToString("yyyyMMdd");
                    }
                    // Only the first opt attribute is used because of the break below. An unknown
                    // opt or a missing opt adds false(), so the block does not pass.
                    int testStart = xslStyle.Length;
                    foreach (XmlAttribute xmlAttribute in childNode.Attributes)
                    {
                        if ("opt".Equals(xmlAttribute.Name))
                        {
                            if ("EqualTo".Equals(xmlAttribute.Value))
                            {
                                xslStyle = xslStyle + field + "=" + ToXPathLiteral(rule);
                            }
                            if ("NotEqualTo".Equals(xmlAttribute.Value))
                            {
                                xslStyle = xslStyle + field + "!=" + ToXPathLiteral(rule);
                            }
                            if ("In".Equals(xmlAttribute.Value))
                            {
                                // Parentheses are added only when other conditions share the test,
                                // because and binds tighter than or in XPath: STATUS=A`B together
                                // with DESK=X gives (STATUS='A' or STATUS='B') and DESK='X' before
                                // escaping.
                                if (childNodeList.Count > 1)
                                {
                                    xslStyle = xslStyle + "(";
                                }
                                if ("SUBUSERLIST".Equals(rule))//判断是否交易账户筛选条件
                                {
                                    var userList = GetUserList();
                                    for (int j = 0; j < userList.Length; j++)
                                    {
                                        xslStyle = xslStyle + field + "=" + ToXPathLiteral(userList[j]);
                                        if (j < userList.Length - 1)
                                        {
                                            xslStyle = xslStyle + " or ";
                                        }
                                    }
                                }
                                else
                                {
                                    // Values are separated by backticks; a rule with no backtick
                                    // yields a single equality.
                                    var rules = rule.Split('`');
                                    for (int j = 0; j < rules.Length; j++)
                                    {
                                        xslStyle = xslStyle + field + "=" + ToXPathLiteral(rules[j]);
                                        if (j < rules.Length - 1)
                                        {
                                            xslStyle = xslStyle + " or ";
                                        }
                                    }
                                }
                                if (childNodeList.Count > 1)
                                {
                                    xslStyle = xslStyle + ")";
                                }
                            }
                            break;
                        }
                    }
                    if (xslStyle.Length == testStart)
                    {
                        xslStyle = xslStyle + "false()";
                    }
                    if (i < childNodeList.Count - 1)
                    {
                        xslStyle = xslStyle + " and ";
                    }
                }

                // A CRITERIA with no children gets the test true(), so it always emits the marker
                // and the record passes.
                if (childNodeList.Count == 0)
                {
                    xslStyle += "true()";
                }
                xslStyle += "\">TONGGUO</xsl:if>";
            }
            xslStyle += "</xsl:template>";
            xslStyle += "</xsl:stylesheet>";

            return xslStyle;
        }
    }
}
