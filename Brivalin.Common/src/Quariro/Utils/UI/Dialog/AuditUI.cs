/*
 * A WinForms user control that lists audit rows in a DevExpress grid and shows the focused row's
 * Message_log text as a collapsible XML tree in an embedded WebBrowser. Loading the control and
 * clicking the toolbar's Refresh button both start GetInitMsg on a background thread. A DataTable
 * produced off the UI thread reaches the grid through InvokeRefreshGridControl, which uses
 * BeginInvoke to move the call to the UI thread before RefreshGridControl binds the table. When
 * the focused row changes, GetHtmlFromXml wraps the row's message in a self-contained HTML page,
 * with the text escaped by EscapeForScript, and the page is assigned to the browser's
 * DocumentText.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Brivalin.Quariro.Utils.UI.Dialog
{
    /// <summary>
    /// UI部分
    /// </summary>
    public partial class AuditUI : UserControl
    {
        /// <summary>
        /// Matches RefreshGridControl's signature, so that method can be queued on the UI thread
        /// through Control.BeginInvoke with the table as its single argument.
        /// </summary>
        public delegate void RefreshGridControl_Delegate(DataTable dt);

        /// <summary>
        /// 根据审计表名
        /// </summary>
        public string StrTableName
        {
            // Plain pass-through to strTableName with no validation, so null can be stored too.
            get { return this.strTableName; }
            set { this.strTableName = value; }
        }
        /// <summary>
        /// 是否加载设置
        /// </summary>
        public bool IsInitAuditMsg
        {
            // Plain pass-through to isInitAuditMsg, which starts out false.
            get { return this.isInitAuditMsg; }
            set { this.isInitAuditMsg = value; }
        }
        private bool isInitAuditMsg = false;
        private string strTableName = "";

        /// <summary> 
        /// 构造初始化
        /// </summary>
        public AuditUI()
        {
            // Builds the grid, toolbar, split panels and browser, and hooks Load,
            // FocusedRowChanged and the Refresh click, so every handler below depends on this call
            // running first.
            InitializeComponent();
        }

        /// <summary>
        /// UI加载数据
        /// </summary>
        public void InitUI()
        {
            // GetInitMsg runs off the UI thread so that a slow load does not freeze the control;
            // anything it does to the grid has to go through InvokeRefreshGridControl.
            System.Threading.Thread thrd = new Thread(new ThreadStart(this.GetInitMsg));
            // A background thread does not keep the process alive when the application exits.
            thrd.IsBackground = true;
            thrd.Start();
        }

        /// <summary>
        /// Must run on the thread that owns m_gridControl; it replaces the grid's data source with
        /// the given table and redraws it.
        /// </summary>
        private void RefreshGridControl(DataTable dt)
        {
            this.m_gridControl.DataSource = dt;
            this.m_gridControl.RefreshDataSource();
        }

        private void InvokeRefreshGridControl(DataTable dt)
        {
            // True when called from a thread other than the one that created the grid, such as the
            // thread started by InitUI.
            if (m_gridControl.InvokeRequired)
            {
                RefreshGridControl_Delegate handler = new RefreshGridControl_Delegate(this.RefreshGridControl);
                // BeginInvoke queues the call and returns at once, so the calling thread does not
                // wait for the grid to be rebound.
                this.m_gridControl.BeginInvoke(handler, dt);
            }
            else
            {
                // Already on the UI thread, so the grid is updated directly and synchronously.
                this.RefreshGridControl(dt);
            }
        }
        /// <summary>
        /// 获取审计的数据源
        /// </summary>
        public void GetInitMsg()
        {

        }

        /// <summary>
        /// 把XML文档转换成网页，仿照XML数据岛页的风格。
        /// </summary>
        /// <param name="xml">带TAG的XML文档</param>
        /// <returns>HTML文档</returns>
        public string GetHtmlFromXml(string xml)
        {
            // The page is built from seven pieces in order: doctype and head opening, stylesheet,
            // click-handling script, the script that embeds the XML, the XSL text, the transform
            // call, and the body.
            string strHtml1 = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN""><html><head>";
            // CSS classes used by the markup the stylesheet emits, such as e and k for expandable
            // blocks and m for markup punctuation.
            string strHtml2 = @"<STYLE>BODY{font:x-small 'Verdana';margin-right:1.5em}.c{cursor:hand}.b{color:red;font-family:'Courier New';font-weight:bold;text-decoration:none}.e{margin-left:1em;text-indent:-1em;margin-right:1em}.k{margin-left:1em;text-indent:-1em;margin-right:1em}.t{color:#990000}.xt{color:#990099}.ns{color:red}.dt{color:green}.m{color:blue}.tx{font-weight:bold}.db{text-indent:0px;margin-left:1em;margin-top:0px;margin-bottom:0px;padding-left:.3em;border-left:1px solid #CCCCCC;font:small Courier}.di{font:small Courier}.d{color:blue}.pi{color:blue}.cb{text-indent:0px;margin-left:1em;margin-top:0px;margin-bottom:0px;padding-left:.3em;font:small Courier;color:#888888}.ci{font:small Courier;color:#000000}PRE{margin:0px;display:inline}</STYLE>";
            // Installs a document-wide click handler: clicking a '-' or '+' marker inside an
            // element with class c climbs to the enclosing e or k block, shows or hides its child
            // blocks and swaps the marker.
            string strHtml3 = @"<SCRIPT>function f(e){ if (e.className==""ci""){if (e.children(0).innerText.indexOf(""\n"")>0) fix(e,""cb"");}if (e.className==""di""){if (e.children(0).innerText.indexOf(""\n"")>0) fix(e,""db"");}e.id="""";}function fix(e,cl){e.className=cl;e.style.display=""block"";j=e.parentElement.children(0);j.className=""c"";k=j.children(0);k.style.visibility=""visible"";k.href=""#"";}function ch(e){mark=e.children(0).children(0);if (mark.innerText==""+""){mark.innerText=""-"";for (var i=1;i<e.children.length;i++)e.children(i).style.display=""block"";}else if (mark.innerText==""-""){mark.innerText=""+"";for (var i=1;i<e.children.length;i++)e.children(i).style.display=""none"";}}function ch2(e){mark=e.children(0).children(0);contents=e.children(1);if (mark.innerText==""+""){mark.innerText=""-"";if (contents.className==""db""||contents.className==""cb"")contents.style.display=""block"";else contents.style.display=""inline"";}else if (mark.innerText==""-""){mark.innerText=""+"";contents.style.display=""none"";}}function cl(){e=window.event.srcElement;if (e.className!=""c""){e=e.parentElement;if (e.className!=""c""){return;}}e=e.parentElement;if (e.className==""e"") ch(e);if (e.className==""k"") ch2(e);}function ex(){}function h(){window.status="" "";}document.onclick=cl;</SCRIPT>";

            // The XML text is placed inside a double-quoted script literal, so it must pass
            // through EscapeForScript; an unescaped quote or line break would end the literal and
            // break the whole script.
            string strHtml4 = @"<script language=""javascript"">function showXML(){var xml = null;var xsl = null;var xslstring = null;xml = new ActiveXObject(""Microsoft.XMLDOM"");xml.loadXML(""" + EscapeForScript(xml) + @""");";
            // A stylesheet held as a script string: each template turns one node kind (elements,
            // attributes, text, comments, CDATA, processing instructions) into nested DIV and SPAN
            // elements that use the classes above.
            string strHtml5 = @"xslstring = ""<?xml version=\""1.0\""?><x:stylesheet xmlns:x=\""http://www.w3.org/TR/WD-xsl\"" xmlns:dt=\""urn:schemas-microsoft-com:datatypes\"" xmlns:d2=\""uuid:C2F41010-65B3-11d1-A29F-00AA00C14882\""><x:template match=\""/\""><DIV class=\""st\""><x:apply-templates/></DIV></x:template><x:template match=\""node()[nodeType()=10]\""><DIV class=\""e\""><SPAN><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""d\"">&lt;!DOCTYPE <x:node-name/><I> (View Source for full doctype)</I>&gt;</SPAN></SPAN></DIV></x:template><x:template match=\""pi()\""><DIV class=\""e\""><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;?</SPAN><SPAN class=\""pi\""><x:node-name/><x:value-of/></SPAN><SPAN class=\""m\"">?&gt;</SPAN></DIV></x:template><x:template match=\""pi('xml')\""><DIV class=\""e\""><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;?</SPAN><SPAN class=\""pi\""> xml <x:for-each select=\""@*\""> <x:node-name/>=\""<x:value-of/>\""</x:for-each></SPAN><SPAN class=\""m\"">?&gt;</SPAN></DIV></x:template><x:template match=\""@*\"" xml:space=\""preserve\""><SPAN><x:attribute name=\""class\""><x:if match=\""x:*/@*\"">x</x:if>t</x:attribute> <x:node-name/></SPAN><SPAN class=\""m\"">=\""</SPAN><B><x:value-of/></B><SPAN class=\""m\"">\""</SPAN></x:template><x:template match=\""@xmlns:*|@xmlns|@xml:*\""><SPAN class=\""ns\""> <x:node-name/></SPAN><SPAN class=\""m\"">=\""</SPAN><B class=\""ns\""><x:value-of/></B><SPAN class=\""m\"">\""</SPAN></x:template><x:template match=\""@dt:*|@d2:*\""><SPAN class=\""dt\""><x:node-name/></SPAN><SPAN class=\""m\"">=\""</SPAN><B class=\""dt\""><x:value-of/></B><SPAN class=\""m\"">\""</SPAN></x:template><x:template match=\""textnode()\""><DIV class=\""e\""><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""tx\""><x:value-of/></SPAN></DIV></x:template><x:template match=\""comment()\""><DIV class=\""k\""><SPAN><A class=\""b\"" onclick=\""return false\"" onfocus=\""h()\"" STYLE=\""visibility:hidden\"">-</A><SPAN class=\""m\"">&lt;!--</SPAN></SPAN><SPAN id=\""clean\"" class=\""ci\""><PRE><x:value-of/></PRE></SPAN><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">--&gt;</SPAN></DIV></x:template><x:template match=\""cdata()\""><DIV class=\""k\""><SPAN><A class=\""b\"" onclick=\""return false\"" onfocus=\""h()\"" STYLE=\""visibility:hidden\"">-</A><SPAN class=\""m\"">&lt;![CDATA[</SPAN></SPAN><SPAN id=\""clean\"" class=\""di\""><PRE><x:value-of/></PRE></SPAN><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">]]&gt;</SPAN></DIV></x:template><x:template match=\""*\""><DIV class=\""e\""><DIV STYLE=\""margin-left:1em;text-indent:-2em\""><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><x:apply-templates select=\""@*\""/><SPAN class=\""m\""> /&gt;</SPAN></DIV></DIV></x:template><x:template match=\""*[node()]\""><DIV class=\""e\""><DIV class=\""c\""><A href=\""#\"" onclick=\""return false\"" onfocus=\""h()\"" class=\""b\"">-</A><SPAN class=\""m\"">&lt;</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><x:apply-templates select=\""@*\""/><SPAN class=\""m\"">&gt;</SPAN></DIV><DIV><x:apply-templates/><DIV><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;/</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><SPAN class=\""m\"">&gt;</SPAN></DIV></DIV></DIV></x:template><x:template match=\""*[textnode()$and$$not$(comment()$or$pi()$or$cdata())]\""><DIV class=\""e\""><DIV STYLE=\""margin-left:1em;text-indent:-2em\""><SPAN class=\""b\"">          <x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><x:apply-templates select=\""@*\""/><SPAN class=\""m\"">&gt;</SPAN><SPAN class=\""tx\""><x:value-of/></SPAN><SPAN class=\""m\"">&lt;/</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><SPAN class=\""m\"">&gt;</SPAN></DIV></DIV></x:template><x:template match=\""*[*]\""><DIV class=\""e\""><DIV class=\""c\"" STYLE=\""margin-left:1em;text-indent:-2em\""><A href=\""#\"" onclick=\""return false\"" onfocus=\""h()\"" class=\""b\"">-</A><SPAN class=\""m\"">&lt;</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><x:apply-templates select=\""@*\""/><SPAN class=\""m\"">&gt;</SPAN></DIV><DIV><x:apply-templates/><DIV><SPAN class=\""b\""><x:entity-ref name=\""nbsp\""/></SPAN><SPAN class=\""m\"">&lt;/</SPAN><SPAN><x:attribute name=\""class\""><x:if match=\""x:*\"">x</x:if>t</x:attribute><x:node-name/></SPAN><SPAN class=\""m\"">&gt;</SPAN></DIV></DIV></DIV></x:template></x:stylesheet>"";";

            // Loads the stylesheet, transforms the XML and writes the result into the div with id
            // xml; this relies on ActiveXObject being available in the browser control's script
            // engine.
            string strHtml6 = @"xsl = new ActiveXObject(""Microsoft.XMLDOM"");xsl.loadXML(xslstring); document.all(""xml"").innerHTML = xml.transformNode(xsl);}</script>";
            // showXML runs on body load, after the target div exists.
            string strHtml7 = @"</head><body onload=""showXML();""><div id=""xml""></div></body></html>";
            return strHtml1 + strHtml2 + strHtml3 + strHtml4 + strHtml5 + strHtml6 + strHtml7;
        }

        /// <summary>
        /// 转义为脚本字符串字面量
        /// </summary>
        private static string EscapeForScript(string text)
        {
            // Null and empty input both become an empty literal, so the page script then calls
            // loadXML with an empty string.
            if (string.IsNullOrEmpty(text))
                return "";
            // Backslashes are doubled first; if quotes were escaped first, their added backslashes
            // would then be doubled as well. For example, a"b\c followed by a line feed becomes
            // a\"b\\c\n. The sequence </ becomes <\/ so that text such as </script> cannot close
            // the script block early.
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/");
        }

        private void m_gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as when no row is focused, are ignored.
            if (e.FocusedRowHandle >= 0)
            {
                // Assumes the grid is bound to a DataTable, so that each row comes back as a
                // DataRowView.
                DataRowView view = this.m_gridView.GetRow(e.FocusedRowHandle) as DataRowView;
                // Message_log is the same field shown in the Message column; each focus change
                // rebuilds and reloads the whole page.
                this.m_webBrowser.DocumentText = this.GetHtmlFromXml(view["Message_log"].ToString());
            }
        }

        private void AuditUI_Load(object sender, EventArgs e)
        {
            // Starts the first background load as soon as the control is loaded.
            this.InitUI();
        }

        private void BarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same steps as InitUI; each click starts a separate thread, and nothing waits for or
            // stops an earlier one.
            Thread thread = new Thread(new ThreadStart(this.GetInitMsg));
            thread.IsBackground = true;
            thread.Start();
        }

    }
}
