/*
 * A resizable tool window edits a FormatPropertyTable in a DevExpress property grid, taking the
 * table from a FormatListener on Load and handing it back to the listener after every cell edit.
 * Static helpers copy appearance between a GridView and a FormatPropertyTable in either direction
 * (grid lines, scrollbars, column header, and on the read side also row and alternate-row colors),
 * copy flash-color settings, and apply one table across a list of views. A second pair writes a
 * grid's band, column and sort layout to an XML string and restores a view from such a string.
 * AddFormatListener must be called before the form loads, because Load and every edit go through
 * the listener.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.Common.Format;
using Brivalin.Common.Format.Imp;
using Brivalin.Common.Format.Table;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Data;
using DevExpress.XtraGrid; 
using System.Collections.Generic; 
namespace Brivalin.Common.Format
{
	public class FormatObject:XtraForm
	{
		/// <summary>
		/// The object shown in the property grid; edits write straight into this instance, which is
		/// then passed back whole to the listener.
		/// </summary>
		FormatPropertyTable m_FormatPropertyTable=null;
		/// <summary>
		/// Assigned only by AddFormatListener and null until then, so it must be set before Load or
		/// the first cell edit.
		/// </summary>
		FormatListener m_FormatListener;
		DevExpress.XtraVerticalGrid.PropertyGridControl m_propertyGridControl;
   
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public FormatObject()
		{     
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		
		
		/// <summary>
		/// Wired to Load in InitializeComponent; if the listener returns null the property grid is
		/// simply left empty.
		/// </summary>
		public void FormatObject_Load(object sender, System.EventArgs e)
		{
			m_FormatPropertyTable = m_FormatListener.GetFormatTable();
			if(m_FormatPropertyTable!=null)
			{
				m_propertyGridControl.SelectedObject =  m_FormatPropertyTable;   
			}
			else
			{
				return;
			}
			return; 
		}
		
		#region property table value changed->GridView row format 
		/// <summary>
		/// Fires after the property grid has stored the new value in the selected table, so the
		/// whole updated table is sent to the listener on each change.
		/// </summary>
		private void PropertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{ 
			
			if(m_FormatPropertyTable!=null)
			{
				m_FormatListener.SetFormatTable(m_FormatPropertyTable);
			}
		}
		#endregion
		#region Add Format Listener
		public void AddFormatListener(FormatListener listener)
		{
			m_FormatListener =  listener;
		}
		#endregion 
		#region PropertyTable<->GridView Format
		/// <summary>
		/// Values are copied only when the view has them: an empty color or null font leaves the
		/// table's existing value, so reading several views merges into one table.
		/// </summary>
		public static void GetPropertyTable(GridView view,FormatPropertyTable obj)
		{
			if(view==null)
				return;
			if(obj==null)
				obj = new FormatPropertyTable();
			//row format: 
			if(!view.Appearance.Row.BackColor.IsEmpty)
			{
				obj.BackColor = view.Appearance.Row.BackColor ;
			}	
			if(!view.Appearance.Row.ForeColor.IsEmpty)
			{
				obj.ForeColor = view.Appearance.Row.ForeColor ;
			}
			if(view.Appearance.Row.Font !=null )
			{
				obj.Font = (Font)view.Appearance.Row.Font ;
			} 
			//gridline format
			  
				obj.Gridlines.DisplayGrid = (view.OptionsView.ShowVertLines ||view.OptionsView.ShowHorzLines)?true:false;
			 
			// Only the horizontal line color is read; SetPropertyTable writes this one color to
			// both horizontal and vertical lines.
			if(!view.Appearance.HorzLine.BackColor.IsEmpty)
			{
				obj.Gridlines.GridColor = view.Appearance.HorzLine.BackColor ;
			} 
			//colum header 
			obj.ColumnHeader.DisplayColumnHeader = view.OptionsView.ShowColumnHeaders ; 
			if(!view.Appearance.HeaderPanel.ForeColor.IsEmpty)
			{
				obj.ColumnHeader.ForeColor = view.Appearance.HeaderPanel.ForeColor; 
			}
			if(view.Appearance.HeaderPanel.Font!= null)
			{
				obj.ColumnHeader.Font = (Font)view.Appearance.HeaderPanel.Font ; 
			}
			//Alternate row format
			if(!view.Appearance.OddRow.BackColor.IsEmpty)
			{
				obj.AlternateFormat.AlternatingBackColor = view.Appearance.OddRow.BackColor ; 
			}
			if(!view.Appearance.OddRow.ForeColor.IsEmpty)
			{
				obj.AlternateFormat.AlternatingForeColor = view.Appearance.OddRow.ForeColor ; 
			}
			// UseAlternateColors follows the odd-row Use flags, not whether the odd-row colors are
			// set.
			if(view.Appearance.OddRow.Options.UseBackColor || view.Appearance.OddRow.Options.UseForeColor)
			{
				obj.AlternateFormat.UseAlternateColors = true ;
			}
			else
			{
				obj.AlternateFormat.UseAlternateColors = false;
			}
			//Scrollbar
			if(view.ScrollStyle == (DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll|DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll))
			{
				// ScrollStyle is compared by exact equality, so a value combining other flags
				// matches no branch and leaves both scrollbar flags as they were.
				obj.Scrollbar.HorizontalScrollbar = true ;
				obj.Scrollbar.VerticalScrollbar = true ;
			}
			else if(view.ScrollStyle == DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll )
			{
				obj.Scrollbar.VerticalScrollbar = false;
				obj.Scrollbar.HorizontalScrollbar = true ;
			}
			else if(view.ScrollStyle == DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll )
			{
				obj.Scrollbar.VerticalScrollbar = true ;
				obj.Scrollbar.HorizontalScrollbar = false;
			}
			else if(view.ScrollStyle == DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None )
			{
				obj.Scrollbar.HorizontalScrollbar = false;
				obj.Scrollbar.VerticalScrollbar = false ;
			}
			// AutoScrollbar is true only when both directions are Auto; one Auto and one Always
			// gives false.
			if(view.HorzScrollVisibility == DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto && view.VertScrollVisibility == DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto)
			{
				obj.Scrollbar.AutoScrollbar = true ;
			}
			else
			{
				obj.Scrollbar.AutoScrollbar = false;
			}
		}

		/// <summary>
		/// obj must be non-null. Only grid lines, scrollbars and column header are written here;
		/// row colors, row font and alternate-row settings read by GetPropertyTable are not
		/// applied.
		/// </summary>
		public static void SetPropertyTable(GridView view,FormatPropertyTable obj)
		{
			if(view==null)
				return;
			//gridline format
			view.OptionsView.ShowVertLines = obj.Gridlines.DisplayGrid;
			view.OptionsView.ShowHorzLines = obj.Gridlines.DisplayGrid;
			// An empty GridColor keeps the view's current line colors.
			if(!obj.Gridlines.GridColor.IsEmpty)
			{
				view.Appearance.HorzLine.BackColor = obj.Gridlines.GridColor;
				view.Appearance.VertLine.BackColor = obj.Gridlines.GridColor;
			} 
			//ScrollBar format
			if(obj.Scrollbar.AutoScrollbar)
			{
				// AutoScrollbar overrides the separate horizontal and vertical flags; column
				// auto-width fits every column inside the view, and each branch ends by
				// best-fitting the columns.
				view.OptionsView.ColumnAutoWidth=true;
				view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
				view.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto ;
				view.BestFitColumns();
			}
			else
			{
				// Explicit scrollbar modes turn column auto-width off so best-fit widths can
				// exceed the view, and set the same live-scroll flags that GetPropertyTable reads
				// back.
				if(obj.Scrollbar.HorizontalScrollbar && obj.Scrollbar.VerticalScrollbar)
				{
					view.OptionsView.ColumnAutoWidth=false;
					view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always ;
					view.VertScrollVisibility =  DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
					view.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll|DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll ;
					view.BestFitColumns();
				}
				else if(obj.Scrollbar.HorizontalScrollbar)
				{
					view.OptionsView.ColumnAutoWidth=false;
					view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always ;
					view.VertScrollVisibility =  DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
					view.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll ;
					view.BestFitColumns();
				}
				else if(obj.Scrollbar.VerticalScrollbar)
				{  
					view.OptionsView.ColumnAutoWidth=false;
					view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never ;
					view.VertScrollVisibility =  DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
					view.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll ;
					view.BestFitColumns();
				}
				else
				{
					view.OptionsView.ColumnAutoWidth=false;
					view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never ;
					view.VertScrollVisibility =  DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
					view.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
					view.BestFitColumns();
				}
			} 
			//column header 
			view.OptionsView.ShowColumnHeaders = obj.ColumnHeader.DisplayColumnHeader ;
			// The row indicator is shown or hidden together with the column headers.
			view.OptionsView.ShowIndicator = obj.ColumnHeader.DisplayColumnHeader;
			// Header color and font are written even when empty or null, unlike the read side,
			// which skips such values.
			view.Appearance.HeaderPanel.ForeColor = obj.ColumnHeader.ForeColor;
			view.Appearance.HeaderPanel.Font = (Font)obj.ColumnHeader.Font;
		}
		#endregion


		/// <summary>
		/// obj must be non-null; an empty flash color is replaced by SystemColors.WindowText, so
		/// the table never holds an empty flash color from here.
		/// </summary>
		public static void GetPropertyFlash( FlashColor fcolor,FormatPropertyTable obj)
		{
			if(fcolor==null)
				return;
			obj.FlashColor.UseFlashColor = fcolor.UseFlashColor ;
			obj.FlashColor.Color =  fcolor.Color.IsEmpty?SystemColors.WindowText : fcolor.Color;
			obj.FlashColor.FlashInterval = fcolor.FlashInterval;
		}

		/// <summary>
		/// The enabled flag comes from fcolor itself, not from obj: when it is true, color and
		/// interval are taken from obj.FlashColor; otherwise the color falls back to obj.ForeColor
		/// with an interval of 2.
		/// </summary>
		public static void SetPropertyFlash(FlashColor fcolor,FormatPropertyTable obj)
		{
			if (fcolor==null)
				fcolor = new FlashColor();
			if(fcolor.UseFlashColor)
			{
				fcolor.Color = obj.FlashColor.Color;
				fcolor.FlashInterval = obj.FlashColor.FlashInterval ;
			} 
			else
			{
				fcolor.Color =  obj.ForeColor;
				fcolor.FlashInterval = 2;
			}
		}
		/// <summary>
		/// Reads every view into the same table, so later views overwrite earlier ones where they
		/// have a value: if view 0 has row BackColor red and view 1 blue, the table ends with blue.
		/// </summary>
		public static void GetPropertyTableList(List<GridView> viewList,FormatPropertyTable obj)
		{
			for (int i=0;i<viewList.Count;i++)
			{
				GetPropertyTable(viewList[i],obj); 
			}
		}
		/// <summary>
		/// Applies the same table to every view in order; viewList must be non-null.
		/// </summary>
		public static void SetPropertyTableList(List<GridView> viewList,FormatPropertyTable obj)
		{
			for (int i=0;i<viewList.Count;i++)
			{
				SetPropertyTable(viewList[i],obj); 
			}
		}
         
		/// <summary>
		/// Builds the layout XML by string concatenation: root ColumnsViews, a GridViewType
		/// element, one Band element per band for banded views, one Column element per column, then
		/// a SortInfos list.
		/// </summary>
		public static string GetGridColumnsViewState(DevExpress.XtraGrid.Views.Grid.GridView view)
		{

			string str = "<ColumnsViews>";
			DevExpress.XtraGrid.Columns.GridColumnCollection gridColumnCollection = view.Columns;
			// Exact type comparison, so a subclass of BandedGridView is written as a plain
			// GridView without bands.
			if  (view.GetType() == typeof(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView))
			{
				str+= "<GridViewType>BandedGridView</GridViewType>";
				DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandGridColumnCollection = view as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
				foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand band in bandGridColumnCollection.Bands)
				{
					str+="<Band>";
					str += "<VisibleIndex>"+band.VisibleIndex.ToString()+"</VisibleIndex>";  
					str += "<Name>"+band.Name + "</Name>";   
					str += "<Visible>" + band.Visible.ToString() + "</Visible>"; 
					str += "<Width>"+(string.IsNullOrEmpty(band.Width.ToString())?"":band.Width.ToString())+"</Width>";

					if(band.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left)
					{
						str+= "<Fixed>Left</Fixed>";
					}
					else if (band.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Right)
					{
						str+= "<Fixed>Right</Fixed>";

					}
					else if (band.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None)
					{
						str+= "<Fixed>None</Fixed>";

					}
					str+="</Band>";
				}
			}
			else
			{
				str+= "<GridViewType>GridView</GridViewType>";
			}
			foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in gridColumnCollection)
			{
				str+="<Column>";
				str += "<VisibleIndex>"+gridColumn.VisibleIndex.ToString()+"</VisibleIndex>";
                // The FileName tag holds the column's FieldName; SetGridColumnsViewState reads
                // this tag and looks columns up by it, so both sides must change together.
                str += "<FileName>" + (string.IsNullOrEmpty(gridColumn.FieldName) ? "" : gridColumn.FieldName) + "</FileName>";  
				str += "<Visible>" + gridColumn.Visible.ToString() + "</Visible>"; 
				str += "<Width>"+(string.IsNullOrEmpty(gridColumn.Width.ToString())?"":gridColumn.Width.ToString())+"</Width>";
				// The filter text is escaped because filter expressions can contain characters
				// such as < or &; LoadXml turns the entities back into the original text on
				// restore.
				str += "<FilterString>" + (string.IsNullOrEmpty(gridColumn.FilterInfo.FilterString)?"":System.Security.SecurityElement.Escape(gridColumn.FilterInfo.FilterString))+"</FilterString>"; 

				if(gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left)
				{
					str+= "<Fixed>Left</Fixed>";
				}
				else if (gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Right)
				{
					str+= "<Fixed>Right</Fixed>";

				}
				else if (gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None)
				{
					str+= "<Fixed>None</Fixed>";

				}
				str+="</Column>";
			}
			str +="<SortInfos>";
			foreach (DevExpress.XtraGrid.Columns.GridColumnSortInfo info in view.SortInfo)
			{
				str+="<SortInfo>";
				// Sort entries are keyed by column Name, not FieldName, and restore matches them
				// against col.Name.
				str += "<Name>"+info.Column.Name  + "</Name>"; 
				if(info.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
				{
					str+= "<Order>Ascending</Order>";
				}
				else if (info.SortOrder == DevExpress.Data.ColumnSortOrder.Descending)
				{
					str+= "<Order>Descending</Order>";

				}
				else
				{
					// Any order other than Ascending or Descending is written as "Order", which
					// the restore side maps to ColumnSortOrder.None.
					str+= "<Order>Order</Order>";

				}
				str+="</SortInfo>";
			}
			str +="</SortInfos>";
			str+="</ColumnsViews>";
			// The finished XML is also written to the console.
			Console.WriteLine(str);
			return str;
		}  
		/// <summary>
		/// An empty string does nothing. Any exception in the outer block, from malformed XML, a
		/// missing element, an unknown name or a failed parse, ends the restore after a console
		/// message, leaving changes already applied in place.
		/// </summary>
		public static void SetGridColumnsViewState(string str,DevExpress.XtraGrid.Views.Grid.GridView view)
		{
			try
			{
				if(string.IsNullOrEmpty(str))
				{
					return;
				} 
				DevExpress.XtraGrid.Columns.GridColumnCollection gridcol = view.Columns;
				XmlDocument oXmlDom = new XmlDocument();
				// With no resolver, parsing does not fetch external entities or DTDs.
				oXmlDom.XmlResolver = null;
				oXmlDom.LoadXml(str);
				XmlNode root = oXmlDom.DocumentElement;
				XmlNodeList bandList;
				XmlNode sortList;
				// The band section has its own catch, so a failure while restoring bands is
				// dropped silently and column restore still runs.
				try
				{
					XmlNode ViewTypeNode =  root.SelectSingleNode("GridViewType");
					XmlNodeList nodeList = root.SelectNodes("Band");
					// Band entries are applied only when the target view is banded, regardless of
					// the GridViewType written in the XML.
					if(view is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)
					{
						DevExpress.XtraGrid.Views.BandedGrid.GridBandCollection gridcolBand = (view as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView).Bands;
						foreach (XmlNode oNode in nodeList)
						{
							string strVisible = oNode.SelectSingleNode("Visible").InnerText;
							string strVisibleIndex = oNode.SelectSingleNode("VisibleIndex").InnerText;
							if(string.IsNullOrEmpty(strVisible))
							{
								strVisible = "True";
							}  
							string  strFieldName =oNode.SelectSingleNode("Name").InnerText;  
							string strWidth = oNode.SelectSingleNode("Width").InnerText;
							string strFixed ="None";
							try
							{
								// A missing Fixed element makes SelectSingleNode return null, so
								// reading InnerText throws and the catch falls back to "None".
								strFixed = oNode.SelectSingleNode("Fixed").InnerText;
							}
							catch
							{
								strFixed ="None";
							}
                            // Bands are looked up by name; an unknown name throws and ends the
                            // rest of the band loop through the inner catch.
                            gridcolBand[strFieldName].Visible = bool.Parse(strVisible);  
							gridcolBand[strFieldName].Width = int.Parse(strWidth);

							switch(strFixed)
							{
								case "None":
									gridcolBand[strFieldName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
									break;
								case "Right":
									gridcolBand[strFieldName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
									break;
								case "Left":
									gridcolBand[strFieldName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
									break;
							}

						}
					}
				}
				catch
				{
				}

				// Despite its name, bandList here holds the Column elements.
				bandList = root.SelectNodes("Column");
				sortList = root.SelectSingleNode("SortInfos");
				foreach (XmlNode oNode in bandList)
				{
					string strVisible = oNode.SelectSingleNode("Visible").InnerText;
					string strVisibleIndex = oNode.SelectSingleNode("VisibleIndex").InnerText;
					if(string.IsNullOrEmpty(strVisible))
					{
						strVisible = "True";
					}  
					string  strFieldName =oNode.SelectSingleNode("FileName").InnerText;  
					string strWidth = oNode.SelectSingleNode("Width").InnerText;
					
					string strFilterString = oNode.SelectSingleNode("FilterString").InnerText;
					string strFixed ="None";
					try
					{
						strFixed = oNode.SelectSingleNode("Fixed").InnerText;
					}
					catch
					{
						strFixed ="None";
					}
					// Visibility is set before VisibleIndex, and columns are found by the
					// FieldName stored under the FileName tag.
					gridcol[strFieldName].Visible = bool.Parse(strVisible);  
					gridcol[strFieldName].VisibleIndex = int.Parse(strVisibleIndex);

					// An empty filter string leaves the column's current filter unchanged.
					if(!string.IsNullOrEmpty(strFilterString))
					{
						 
						gridcol[strFieldName].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(strFilterString);
					}
					switch(strFixed)
					{
						// Unlike the band branch, "None" leaves the column's current Fixed setting
						// unchanged.
						case "None":
							break;
						case "Right":
							gridcol[strFieldName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
							break;
						case "Left":
							gridcol[strFieldName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
							break;
					}
            
				}
				// The filter panel is hidden even when filters were restored.
				view.OptionsView.ShowFilterPanelMode=ShowFilterPanelMode.Never; 
				if(sortList!=null)
				{
					XmlNodeList nodeList = sortList.SelectNodes("SortInfo");
					foreach (XmlNode oNode in nodeList)
					{
						string strName = oNode.SelectSingleNode("Name").InnerText;
						string strOrder = oNode.SelectSingleNode("Order").InnerText;
						ColumnSortOrder cso;
						if(strOrder == "Ascending")
						{
							cso = ColumnSortOrder.Ascending;
						}
						else if (strOrder == "Descending")
						{
							cso = ColumnSortOrder.Descending;

						}
						else
						{
							cso = ColumnSortOrder.None;

						}
						// Every column whose Name matches gets the order; a name that matches no
						// column is ignored.
						foreach (DevExpress.XtraGrid.Columns.GridColumn  col in gridcol)
						{
							if(col.Name==strName)
							{
								col.SortOrder = cso;
							}
						}

					}
				}
			}
			catch
			{
				// Reached for any failure outside the band section; the view keeps whatever was
				// already applied.
				Console.WriteLine("Exception SetGridColumnsViewState()");
				return;
			}
		}
		
		#region 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Docks the property grid to fill the window and wires both the cell-change and Load
		/// handlers that connect the grid to the listener.
		/// </summary>
		private void InitializeComponent() {
            m_propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_propertyGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_propertyGridControl
            // 
            this.m_propertyGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_propertyGridControl.Location = new System.Drawing.Point(0, 0);
            this.m_propertyGridControl.Name = "m_propertyGridControl";
            this.m_propertyGridControl.OptionsView.ShowEmptyRowImage = true;
            this.m_propertyGridControl.ServiceProvider = null;
            this.m_propertyGridControl.Size = new System.Drawing.Size(273, 317);
            this.m_propertyGridControl.TabIndex = 4;
            this.m_propertyGridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.PropertyGridControl1_CellValueChanged);
            // 
            // FormatObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 317);
            this.Controls.Add(this.m_propertyGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormatObject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Format";
            this.Load += new System.EventHandler(this.FormatObject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_propertyGridControl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
