/*
 * Lets a user decide which configured fields are hidden or shown and in what order, then passes
 * the result to subscribers. LoadDefaultListBox must run after listConfig is filled. It puts each
 * entry's caption in the hidden or shown list according to its Visable flag, and it builds the
 * DataTable that the new-column dialog receives. The move, reorder and delete buttons act on
 * caption text recorded by the two SelectedValueChanged handlers, and isDefaultColumn maps that
 * text back to a listConfig entry. On save, each entry is matched against the shown list by
 * caption, given a position and a visibility, sorted and raised through SaveEvent.
 */
using Brivalin.Common;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.ConfigurationControl
{
    /// <summary>
    /// This panel splits listConfig into hidden (left) and shown (right) lists and reports the
    /// shown order through SaveEvent.
    /// </summary>
    public class ConfigDev : IPluginDevImpl
    {
        /// <summary>
        /// Collects every NewColumn dialog that reported success, including dialogs whose empty
        /// name added no column.
        /// </summary>
        private IList<object> list { get; set; }
        /// <summary>
        /// The model shared by the whole panel. LoadDefaultListBox reads it, newColumnShow and
        /// deleteNewColumn add and remove entries, and Save_Click rewrites Index and Visable on its
        /// entries in place. It starts as an empty list, and a caller may replace it before
        /// loading.
        /// </summary>
        public IList<Common.DisplayFieldName> listConfig { get; set; }
        /// <summary>
        /// Rebuilt on each save. It holds the same DisplayFieldName objects as listConfig, hidden
        /// ones included, and is sorted by Index only when SaveEvent has a subscriber.
        /// </summary>
        public List<DisplayFieldName> senderList { get; set; }
        /// <summary>
        /// Subscribers receive the sorted entries typed as object; senderFormat does the
        /// conversion.
        /// </summary>
        public delegate void SaveDel(IList<object> dns);
        public event SaveDel SaveEvent;

        /// <summary>
        /// Holds one column per listConfig entry, named by NameEN. Each LoadDefaultListBox call
        /// replaces it, and it is handed to the NewColumn dialog.
        /// </summary>
        public DataTable table { get; set; }

        /// <summary>
        /// Caption of the current selection in the shown list. First, Last, Up, Down, Delete and
        /// the single-left move all read it.
        /// </summary>
        string rightSelectedColumn;
        /// <summary>
        /// Caption last selected in the hidden list; only singleMoveToRight reads it.
        /// </summary>
        string leftSeletedColumn;
        /// <summary>
        /// The dialog from the latest New click. The public newColumnShow reads results from it, so
        /// this must be set before that method is called.
        /// </summary>
        NewColumn new_Column;
        private string pageCheck;
        /// <summary>
        /// Its DisplayCaption string is compared to "false" everywhere to choose between NameCN and
        /// NameEN captions.
        /// </summary>
        private LanguageObject isEnglish;

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel Tile;
        private SimpleButton saveButton;
        private SimpleButton allRightButton;
        private ListBoxControl showListBoxControl;
        private SimpleButton singleRightButton;
        private SimpleButton singleLeftButton;
        private SimpleButton allLeftButton;
        private SimpleButton firstButton;
        private ListBoxControl defaultListBox;
        private SimpleButton upButton1;
        private SimpleButton downButton1;
        private SimpleButton lastButton1;
        private SimpleButton newButton1;
        private SimpleButton deleteButton;

        public string PageCheck
        {
            get { return pageCheck; }
            set { pageCheck = value; }
        }

        /// <summary>
        /// Creates the controls and an empty listConfig; both lists stay empty until
        /// LoadDefaultListBox runs.
        /// </summary>
        public ConfigDev()
        {
            InitializeComponent();
            listConfig = new List<DisplayFieldName>();
            list = new List<object>();
            isEnglish = new LanguageObject("true", "false");
        }
        

        /// <summary>
        /// Adds columns in listConfig order. The DisplayCaption branch changes only the column type
        /// and whether FormatString is overwritten.
        /// </summary>
        private void initTable()
        {
            table = new DataTable();
            if (isEnglish.DisplayCaption == "false")
            {
                foreach (var item in listConfig)
                {
                    DataColumn column = new DataColumn();
                    if (!string.IsNullOrEmpty(item.FormatString))
                    {
                        // GetType of any non-empty string is String, so such columns are typed as
                        // string; a null or empty FormatString leaves the DataColumn default type.
                        column.DataType = item.FormatString.GetType();
                    }
                    // Data column names always come from NameEN, in both branches.
                    column.ColumnName = item.NameEN;
                    table.Columns.Add(column);
                }
            }
            else
            {
                foreach (var item in listConfig)
                {
                    DataColumn column = new DataColumn();
                    // This overwrites FormatString on the listConfig entry itself, not just on the
                    // table column.
                    item.FormatString = "string";
                    column.DataType = item.FormatString.GetType();
                    column.ColumnName = item.NameEN;
                    table.Columns.Add(column);
                }
            }
        }

        /// <summary>
        /// Captions are appended and neither list is cleared first, so this is meant to be called
        /// once after listConfig is set.
        /// </summary>
        public void LoadDefaultListBox()
        {
            // If listConfig is null, both lists stay empty and the table is not created.
            if (listConfig != null)
            {
                foreach (var item in listConfig)
                {
                    // Captions come from NameCN when DisplayCaption is "false" and from NameEN
                    // otherwise; isDefaultColumn must look names up the same way.
                    if (isEnglish.DisplayCaption == "false")
                    {
                        if (!item.Visable)
                        {
                            defaultListBox.Items.Add(item.NameCN);
                        }

                        if (item.Visable)
                        {
                            showListBoxControl.Items.Add(item.NameCN);
                        }
                    }
                    else
                    {
                        if (!item.Visable)
                        {
                            defaultListBox.Items.Add(item.NameEN);
                        }

                        if (item.Visable)
                        {
                            showListBoxControl.Items.Add(item.NameEN);
                        }
                    }
                }
                initTable();
            }
        }
        /// <summary>
        /// An entry becomes visible when some shown item equals its DisplayName, NameCN or NameEN.
        /// If several shown items match one entry, the last match sets its Index.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            senderList = new List<DisplayFieldName>();
            foreach (var item in listConfig)
            {
                int count = 0;
                bool isSame = false;
                // Example: shown ["B","A"] with entries A, B and C gives B Index 1 and A Index 2.
                // C is marked hidden and keeps its old Index.
                foreach (string text in showListBoxControl.Items)
                {
                    count++;
                    // The non-short-circuit | evaluates all three Equals calls, so DisplayName,
                    // NameCN and NameEN must all be non-null here.
                    if (item.DisplayName.Equals(text) | item.NameCN.Equals(text) | item.NameEN.Equals(text))
                    {
                        isSame = true;
                        // Index is the 1-based position in the shown list, e.g. shown ["A","B"]
                        // gives A=1, B=2. A hidden item keeps its previous Index, so it still
                        // takes part in the sort below.
                        item.Index = count;
                    }
                }

                if (isSame)
                {
                    item.Visable = true;
                }
                else
                {
                    item.Visable = false;
                }

                // Hidden entries are added too, so senderList always has as many items as
                // listConfig.
                senderList.Add(item);
            }
            if (SaveEvent != null)
            {
                // Sorting and raising happen only with a subscriber. List.Sort is unstable, so
                // items with equal Index can come out in any order.
                senderList.Sort(delegate (DisplayFieldName a, DisplayFieldName b)
                {
                    return a.Index.CompareTo(b.Index);
                });

                // The subscriber gets a new list holding the same entry objects, so the Index and
                // Visable values written above are already in listConfig.
                SaveEvent(senderFormat(senderList));
            }
        }

        /// <summary>
        /// IList&lt;DisplayFieldName&gt; does not convert to IList&lt;object&gt;, so the items are
        /// copied one by one, keeping their order.
        /// </summary>
        private IList<object> senderFormat(IList<DisplayFieldName> methodparam)
        {
            // This local shadows the list field, which is left untouched.
            IList<object> list = new List<object>();

            foreach (var item in methodparam)
            {
                list.Add(item);
            }

            return list;
        }
        



        /// <summary>
        /// Appends the hidden captions after the shown ones, keeping their order. Unlike
        /// movetoLeft, this direction has no Expression check.
        /// </summary>
        private void allMoveToRight(object sender, EventArgs e)
        {
            foreach (string item in defaultListBox.Items)
            {
                showListBoxControl.Items.Add(item);
            }
            defaultListBox.Items.Clear();
        }

        /// <summary>
        /// Each copied caption is stored in rightSelectedColumn and passed through movetoLeft.
        /// Calculated columns therefore stay shown while the others move left in order.
        /// </summary>
        private void allMoveToLeft(object sender, EventArgs e)
        {
            // The items are copied first because movetoLeft removes from showListBoxControl.Items,
            // and changing a collection while enumerating it throws.
            string[] arr = new string[showListBoxControl.Items.Count];
            for (int i = 0; i < showListBoxControl.Items.Count; i++)
            {
                arr[i] = this.showListBoxControl.Items[i].ToString();
            }

            foreach (var item in arr)
            {
                LogHelper.Info("selected: " + rightSelectedColumn);
                rightSelectedColumn = item;
                movetoLeft();
            }
        }

        /// <summary>
        /// Moves by text; Remove takes out the first hidden item with that caption.
        /// </summary>
        private void singleMoveToRight(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(leftSeletedColumn))
            {
                showListBoxControl.Items.Add(leftSeletedColumn);
                defaultListBox.Items.Remove(leftSeletedColumn);
            }
        }

        /// <summary>
        /// Stores the control's Text, which the right-move button then uses as the caption to move.
        /// </summary>
        private void defaultListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ListBoxControl ctrl= (ListBoxControl)sender;
            leftSeletedColumn = ctrl.Text;
        }

        private void showListBoxControl_SelectedValueChanged(object sender, EventArgs e)
        {
            ListBoxControl ctrl = (ListBoxControl)sender;
            rightSelectedColumn = ctrl.Text;
        }

        /// <summary>
        /// Because event_start refreshes the selection after each move, repeated clicks keep moving
        /// whatever is now selected.
        /// </summary>
        private void singleMoveToLeft(object sender, EventArgs e)
        {
            movetoLeft();
            event_start();
        }

        private void event_start()
        {
            // Each assignment raises SelectedValueChanged, so rightSelectedColumn is reloaded from
            // the list's current text after movetoLeft cleared it; the net index is unchanged.
            showListBoxControl.SelectedIndex += 1;
            showListBoxControl.SelectedIndex -= 1;
        }

        /// <summary>
        /// Takes its input from rightSelectedColumn instead of a parameter, which is why
        /// allMoveToLeft sets that field before each call.
        /// </summary>
        private void movetoLeft()
        {
            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                string item = rightSelectedColumn;
                // A null result means the text matched no listConfig entry, and the item is then
                // moved like a plain column.
                DisplayFieldName display = isDefaultColumn(item);

                // A column with a non-empty Expression is never moved to the hidden list; it stays
                // shown and rightSelectedColumn is left set.
                if (display != null && display.Expression != null && display.Expression.Length > 0)
                {
                }
                else
                {
                    defaultListBox.Items.Add(rightSelectedColumn);
                    showListBoxControl.Items.Remove(rightSelectedColumn);

                    // Once this is cleared, the move and reorder buttons do nothing until a new
                    // selection arrives.
                    rightSelectedColumn = "";
                }
            }
            
        }

        /// <summary>
        /// Setting SelectedIndex to 0 selects the moved caption again, so rightSelectedColumn still
        /// names it and a following Up, Down or Last acts on the same item.
        /// </summary>
        private void showFist(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                string item = rightSelectedColumn;
                showListBoxControl.Items.Remove(item);
                showListBoxControl.Items.Insert(0, item);
                showListBoxControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirror of showFist: the selected caption is taken out and appended at the end.
        /// </summary>
        private void showlast(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                string item = rightSelectedColumn;
                showListBoxControl.Items.Remove(item);

                int totle = showListBoxControl.Items.Count;
                showListBoxControl.Items.Insert(totle, item);
                // Count is read after the Remove, so it is the index just past the end, e.g. 5
                // items become 4 and the item is inserted at 4.
                showListBoxControl.SelectedIndex = totle;
            }
        }

        /// <summary>
        /// Example: with shown ["A","B","C"] and B selected, position is 1, B moves to index 0 and
        /// the selection follows it to 0. With A selected, position 0 fails the check and nothing
        /// changes.
        /// </summary>
        private void upshow(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                string item = rightSelectedColumn;
                int index = showListBoxControl.SelectedIndex;
                // IndexOf finds the first item with this text, so with duplicate names the
                // earliest one moves.
                int position = showListBoxControl.Items.IndexOf(item);
                if (position - 1 >= 0)
                {
                    showListBoxControl.Items.RemoveAt(position);
                    showListBoxControl.Items.Insert(position - 1, item);
                    // The new selection is based on SelectedIndex, not position; both agree only
                    // while the selected item is the one being moved.
                    showListBoxControl.SelectedIndex = index - 1;
                }
            }
        }

        /// <summary>
        /// Mirror of upshow. At the last row, position + 1 equals Count, so nothing moves.
        /// </summary>
        private void downShow(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                string item = rightSelectedColumn;
                int index = showListBoxControl.SelectedIndex;
                int position = showListBoxControl.Items.IndexOf(item);

                if (position + 1 < showListBoxControl.Items.Count)
                {
                    showListBoxControl.Items.RemoveAt(position);
                    showListBoxControl.Items.Insert(position + 1, item);
                    showListBoxControl.SelectedIndex = index + 1;
                }
            }
        }


        /// <summary>
        /// The dialog receives the same listConfig and table objects, not copies.
        /// </summary>
        private void newColumnBox(object obj, EventArgs e)
        {

            // The table is created by LoadDefaultListBox, so it is still null here if that method
            // has not run.
            new_Column = new NewColumn(listConfig, table);
            new_Column.ShowDialog();

            // ShowDialog blocks until the dialog closes, so its result can be read right after.
            newColumnShow();

        }


        /// <summary>
        /// Only a successful dialog with a non-empty name adds an entry. NameCN, NameEN and
        /// FieldName all get that name, so isDefaultColumn finds the entry in either caption mode.
        /// Its Expression later marks it as deletable and keeps it from moving left.
        /// </summary>
        public void newColumnShow()
        {
            if (new_Column.getIsSucc())
            {
                DisplayFieldName newColumn = new DisplayFieldName();
                string item = new_Column.getName();
                if (!string.IsNullOrEmpty(item))
                {
                    newColumn.NameCN = new_Column.getName();
                    newColumn.NameEN = new_Column.getName();
                    newColumn.FieldName = new_Column.getName();
                    newColumn.Expression = new_Column.getFunction();
                    newColumn.Type = new_Column.getType();
                    // Visable is copied from the dialog's own Visible property, while the caption
                    // goes to the shown list whatever that flag is.
                    newColumn.Visable = new_Column.Visible;

                    listConfig.Add(newColumn);
                    showListBoxControl.Items.Add(item);
                }

                list.Add(new_Column);

            }
        }

        /// <summary>
        /// Text that matches no entry, and entries without an Expression, are ignored. Because the
        /// entry also leaves listConfig, later saves no longer report it.
        /// </summary>
        private void deleteNewColumn(object obj, EventArgs e)
        {

            if (!string.IsNullOrEmpty(rightSelectedColumn))
            {
                
                string item = rightSelectedColumn;

                DisplayFieldName display = isDefaultColumn(item);

                // Only calculated columns, those with a non-empty Expression, are removed from the
                // shown list and from the configuration.
                if (display != null && display.Expression != null && display.Expression.Length > 0)
                {
                    showListBoxControl.Items.Remove(item);
                    listConfig.Remove(display);
                }
            }
        }

        /// <summary>
        /// Writes each senderList item to the console, using getName for NewColumn items and
        /// FieldName for the rest. senderList stays null until the first save.
        /// </summary>
        private void printList()
        {
            Console.WriteLine("---------------------------");
            foreach (object item in senderList)
            {
                NewColumn newColumn = item as NewColumn;
                if (newColumn != null)
                {
                    Console.WriteLine(newColumn.getName());
                }
                else
                {
                    DisplayFieldName display = item as DisplayFieldName;
                    Console.WriteLine(display.FieldName);
                }
            }
        }

        /// <summary>
        /// Returns the first listConfig entry whose caption equals item, or null if none does. With
        /// duplicate captions the earliest entry wins, so movetoLeft and deleteNewColumn act on
        /// that one.
        /// </summary>
        private DisplayFieldName isDefaultColumn(string item)
        {
            if (isEnglish.DisplayCaption.Equals("false"))
            {
                foreach (var column in listConfig)
                {
                    if (item.Equals(column.NameCN))
                    {
                        return column;
                    }
                }
            }
            else
            {
                foreach (var column in listConfig)
                {
                    if (item.Equals(column.NameEN))
                    {
                        return column;
                    }
                }
            }


            return null;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only base.Dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDev));
            this.Tile = new System.Windows.Forms.TableLayoutPanel();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.allRightButton = new DevExpress.XtraEditors.SimpleButton();
            this.showListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.singleRightButton = new DevExpress.XtraEditors.SimpleButton();
            this.singleLeftButton = new DevExpress.XtraEditors.SimpleButton();
            this.allLeftButton = new DevExpress.XtraEditors.SimpleButton();
            this.firstButton = new DevExpress.XtraEditors.SimpleButton();
            this.defaultListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.upButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.downButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lastButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.newButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();

            this.Tile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultListBox)).BeginInit();

            this.SuspendLayout();
            // 
            // Tile
            // 
            this.Tile.ColumnCount = 1;
            this.Tile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tile.Controls.Add(this.saveButton, 0, 0);
            this.Tile.Location = new System.Drawing.Point(19, 17);
            this.Tile.Name = "Tile";
            this.Tile.RowCount = 1;
            this.Tile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tile.Size = new System.Drawing.Size(614, 28);
            this.Tile.TabIndex = 4;
            // 
            // saveButton
            // 
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.saveButton.Location = new System.Drawing.Point(3, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(55, 22);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.Save_Click);
            // 
            // allRightButton
            // 
            this.allRightButton.Location = new System.Drawing.Point(234, 99);
            this.allRightButton.Name = "allRightButton";
            this.allRightButton.Size = new System.Drawing.Size(69, 23);
            this.allRightButton.TabIndex = 6;
            this.allRightButton.Text = ">>";
            this.allRightButton.Click += new System.EventHandler(this.allMoveToRight);
            // 
            // showListBoxControl
            // 
            this.showListBoxControl.Location = new System.Drawing.Point(318, 48);
            this.showListBoxControl.Name = "showListBoxControl";
            this.showListBoxControl.Size = new System.Drawing.Size(190, 292);
            this.showListBoxControl.TabIndex = 7;
            this.showListBoxControl.SelectedValueChanged += new System.EventHandler(this.showListBoxControl_SelectedValueChanged);
            // 
            // singleRightButton
            // 
            this.singleRightButton.Location = new System.Drawing.Point(234, 153);
            this.singleRightButton.Name = "singleRightButton";
            this.singleRightButton.Size = new System.Drawing.Size(69, 23);
            this.singleRightButton.TabIndex = 8;
            this.singleRightButton.Text = ">";
            this.singleRightButton.Click += new System.EventHandler(this.singleMoveToRight);
            // 
            // singleLeftButton
            // 
            this.singleLeftButton.Location = new System.Drawing.Point(234, 217);
            this.singleLeftButton.Name = "singleLeftButton";
            this.singleLeftButton.Size = new System.Drawing.Size(69, 23);
            this.singleLeftButton.TabIndex = 9;
            this.singleLeftButton.Text = "<";
            this.singleLeftButton.Click += new System.EventHandler(this.singleMoveToLeft);
            // 
            // allLeftButton
            // 
            this.allLeftButton.Location = new System.Drawing.Point(234, 276);
            this.allLeftButton.Name = "allLeftButton";
            this.allLeftButton.Size = new System.Drawing.Size(69, 23);
            this.allLeftButton.TabIndex = 10;
            this.allLeftButton.Text = "<<";
            this.allLeftButton.Click += new System.EventHandler(this.allMoveToLeft);
            // 
            // firstButton
            // 
            this.firstButton.Location = new System.Drawing.Point(524, 99);
            this.firstButton.Name = "firstButton";
            this.firstButton.Size = new System.Drawing.Size(69, 23);
            this.firstButton.TabIndex = 11;
            this.firstButton.Text = "First";
            this.firstButton.Click += new System.EventHandler(this.showFist);
            // 
            // defaultListBox
            // 
            this.defaultListBox.Location = new System.Drawing.Point(27, 48);
            this.defaultListBox.Name = "defaultListBox";
            this.defaultListBox.Size = new System.Drawing.Size(190, 292);
            this.defaultListBox.TabIndex = 12;
            this.defaultListBox.SelectedValueChanged += new System.EventHandler(this.defaultListBox_SelectedValueChanged);
            // 
            // upButton1
            // 
            this.upButton1.Location = new System.Drawing.Point(524, 153);
            this.upButton1.Name = "upButton1";
            this.upButton1.Size = new System.Drawing.Size(69, 23);
            this.upButton1.TabIndex = 13;
            this.upButton1.Text = "Up";
            this.upButton1.Click += new System.EventHandler(this.upshow);
            // 
            // downButton1
            // 
            this.downButton1.Location = new System.Drawing.Point(524, 217);
            this.downButton1.Name = "downButton1";
            this.downButton1.Size = new System.Drawing.Size(69, 23);
            this.downButton1.TabIndex = 14;
            this.downButton1.Text = "Down";
            this.downButton1.Click += new System.EventHandler(this.downShow);
            // 
            // lastButton1
            // 
            this.lastButton1.Location = new System.Drawing.Point(524, 276);
            this.lastButton1.Name = "lastButton1";
            this.lastButton1.Size = new System.Drawing.Size(75, 23);
            this.lastButton1.TabIndex = 15;
            this.lastButton1.Text = "Last";
            this.lastButton1.Click += new System.EventHandler(this.showlast);
            // 
            // newButton1
            // 
            this.newButton1.Location = new System.Drawing.Point(318, 346);
            this.newButton1.Name = "newButton1";
            this.newButton1.Size = new System.Drawing.Size(69, 23);
            this.newButton1.TabIndex = 16;
            this.newButton1.Text = "New";
            this.newButton1.Click += new System.EventHandler(this.newColumnBox);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(439, 346);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(69, 23);
            this.deleteButton.TabIndex = 17;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteNewColumn);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.newButton1);
            this.Controls.Add(this.lastButton1);
            this.Controls.Add(this.downButton1);
            this.Controls.Add(this.upButton1);
            this.Controls.Add(this.defaultListBox);
            this.Controls.Add(this.firstButton);
            this.Controls.Add(this.allLeftButton);
            this.Controls.Add(this.singleLeftButton);
            this.Controls.Add(this.singleRightButton);
            this.Controls.Add(this.showListBoxControl);
            this.Controls.Add(this.allRightButton);
            this.Controls.Add(this.Tile);



            this.Name = "ConfigDev";
            this.Size = new System.Drawing.Size(704, 430);
            this.Controls.SetChildIndex(this.Tile, 0);
            this.Controls.SetChildIndex(this.allRightButton, 0);
            this.Controls.SetChildIndex(this.showListBoxControl, 0);
            this.Controls.SetChildIndex(this.singleRightButton, 0);
            this.Controls.SetChildIndex(this.singleLeftButton, 0);
            this.Controls.SetChildIndex(this.allLeftButton, 0);
            this.Controls.SetChildIndex(this.firstButton, 0);
            this.Controls.SetChildIndex(this.defaultListBox, 0);
            this.Controls.SetChildIndex(this.upButton1, 0);
            this.Controls.SetChildIndex(this.downButton1, 0);
            this.Controls.SetChildIndex(this.lastButton1, 0);
            this.Controls.SetChildIndex(this.newButton1, 0);
            this.Controls.SetChildIndex(this.deleteButton, 0);

            this.Tile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultListBox)).EndInit();

            this.ResumeLayout(false);

        }

        #endregion
    }
}
