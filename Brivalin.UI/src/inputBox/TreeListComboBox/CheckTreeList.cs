/*
 * Turns a DevExpress TreeList into a tri-state checkbox tree whose value is a '|'-separated string
 * of checked leaf texts, read and written through EditValue. Each node's check state lives in its
 * Tag as a boxed CheckState, and SetCheckedNode is the one place that changes it: it pushes the
 * state down to every descendant and then recomputes each ancestor as Checked or Indeterminate. A
 * Space key press or a click on the state image toggles a node, rebuilds the string from the
 * checked leaves, raises OnEditValueChanged with the old and new strings, and then stores the new
 * one. Assigning EditValue works the other way: all marks are cleared and each leaf of Folder type
 * whose Folder column text is in the string is checked. Tree data comes from a FolderGroupManager
 * that the constructor looks up.
 */
using Brivalin.Common.Core;
using Brivalin.UI.inputBox.TreeListComboBox.DataManager;
using Brivalin.UI.inputBox.TreeListComboBox.DataObject;
using Galvefen.Foundation.Utils.Logger;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivalin.UI.inputBox.TreeListComboBox
{
    [System.ComponentModel.Description("树形选择控件,选中节点时会自动选中所有子几点;取值和赋值通过EditValue字段。值通过'|'分隔开。主要针对Folder开发")]
    [Docking(DockingBehavior.AutoDock), ToolboxItem(true)]
    public class CheckTreeList : TreeList
    {
        #region Delegate

        public delegate void DelegateObject();

        /// <summary>
        /// Used by GetDataSource and DataBlock to post themselves back to the UI thread through
        /// BeginInvoke.
        /// </summary>
        delegate void DelegateTreeDataSource(object o);

      
        #endregion

        #region Events

        /// <summary>
        /// EditValue 变更时触发该事件
        /// </summary>
        [Category("Meridian"), Description("EditValue 变更时触发该事件")]
        public event EditValueChangedHandler OnEditValueChanged;

        /// <summary>
        /// EditValue 变更时触发该事件
        /// </summary>
        public delegate void EditValueChangedHandler(object serder, object oldEditValue, object newEditValue);

        #endregion

        #region object

        /// <summary>
        /// True only while SetCheckedNode(node, check) runs, from before BeginUpdate until after
        /// EndUpdate.
        /// </summary>
        public bool IsSetCheckedNode = false;

        // 当前 TreeListView 控件的取值
        // 用|分割
        private object _EditValue = "";

        /// <summary>
        /// Stays null if the lookup in the constructor throws, because that exception is logged and
        /// not rethrown.
        /// </summary>
        private FolderGroupManager _Manager = null;
        #endregion

        /// <summary>
        /// Any exception from InitializeComponent or from the Spring lookup is logged and
        /// swallowed, so the control is still created even when it is only partly set up.
        /// </summary>
        public CheckTreeList()
        {
            try
            {
                InitializeComponent();
                _Manager = SpringHelper.GetObject<FolderGroupManager>("FolderGroupManager");
            }
            catch (Exception e)
            {
                LoggerManager.Instance().GetRootLogger().Error(e.Message, e);
            }
        }


        #region EditValue

        public object EditValue
        {
            get
            {
                return _EditValue;
            }
            set
            {
                // The handler runs before the tree or _EditValue changes, so reading EditValue
                // inside it still returns the old string; a null value is reported as "".
                if (OnEditValueChanged != null)
                {
                    OnEditValueChanged(this, _EditValue, value?.ToString() ?? "");
                }
                // The string is stored as given, not rebuilt from the tree, so a name with no
                // matching leaf stays in EditValue; for example, assigning "A|X" when only leaf A
                // exists checks A, yet EditValue still reads "A|X".
                SetTreeListValue(value?.ToString() ?? "");
                _EditValue = value?.ToString() ?? "";
            }
        }
        #endregion

        #region Can Code Complate ,Don`t modify this block

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraTreeList.Columns.TreeListColumn _TypeColumn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _FolderColumn;

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckTreeList));
            this._TypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._FolderColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _TypeColumn
            // 
            this._TypeColumn.Caption = "Type";
            this._TypeColumn.FieldName = "Type";
            this._TypeColumn.MinWidth = 56;
            this._TypeColumn.Name = "_TypeColumn";
            this._TypeColumn.OptionsColumn.AllowEdit = false;
            // 
            // _FolderColumn
            // 
            this._FolderColumn.Caption = "Folder";
            this._FolderColumn.FieldName = "Folder";
            this._FolderColumn.MinWidth = 56;
            this._FolderColumn.Name = "_FolderColumn";
            this._FolderColumn.OptionsColumn.AllowEdit = false;
            this._FolderColumn.Visible = true;
            this._FolderColumn.VisibleIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "未勾选.png");
            this.imageCollection1.Images.SetKeyName(1, "勾选.png");
            // 
            // CheckTreeList
            // 
            this.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._FolderColumn,
            this._TypeColumn});
            this.OptionsView.ShowColumns = false;
            this.Size = new System.Drawing.Size(100, 21);
            this.StateImageList = this.imageCollection1;
            this.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.CheckTree_GetStateImage);
            this.VisibleChanged += new System.EventHandler(this.CheckTreeList_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every show or hide expands all nodes, so checked nodes deep in the tree are not left
        /// collapsed.
        /// </summary>
        private void CheckTreeList_VisibleChanged(object sender, EventArgs e)
        {
            ExpandAll();

        }

        #endregion


        #endregion

        /// <summary>
        /// 递归初始化select後的勾選情況
        /// </summary>
        public void InitTreeListStateData()
        {
            // Each root is toggled, not set: a root that is Unchecked or Indeterminate becomes
            // Checked together with all its descendants, and a Checked root becomes Unchecked. Any
            // exception is dropped without logging.
            this.SelectImageList = null;
            try
            {
                foreach (TreeListNode node in this.Nodes)
                {
                    this.SetCheckedNode(node);
                }
            }
            catch
            {

            }
        }

        #region DataSource

        public virtual void InitDataSource()
        {
            // The manager fills the tree first; DataBlock must run after it, because it hides
            // nodes that only exist once the tree is populated.
            _Manager.InitDateSource(this, _TypeColumn);
            this.DataBlock(this);
        }

        /// <summary>
        /// When it is called off the UI thread, it only re-posts itself through BeginInvoke and
        /// returns. On the UI thread, the manager fills a new list, which is then bound and
        /// refreshed.
        /// </summary>
        private void GetDataSource(object o)
        {
            var treeListView = o as TreeList;
            if (o != null)
            {
                try
                {
                    List<TreeListNodeBo> FolderGroupDataSource = new List<TreeListNodeBo>();
                    if (treeListView.InvokeRequired)
                    {
                        DelegateTreeDataSource d = new DelegateTreeDataSource(GetDataSource);
                        treeListView.BeginInvoke(d, new object[] { o });
                    }
                    else
                    {
                        _Manager.Init(FolderGroupDataSource);
                        treeListView.DataSource = FolderGroupDataSource;
                        treeListView.RefreshDataSource();
                    }

                }
                catch (Exception e)
                {
                    LoggerManager.Instance().GetLogger("CheckTreeList").Error(e.Message, e);
                }
            }
        }


        /// <summary>
        /// Hides the third level under any root whose first column reads "Folder Group" (root, then
        /// folder, then menu); the folders stay visible. Hidden nodes keep their Tag, so checking a
        /// folder still checks its hidden menus, and those menus, being leaves, are what
        /// GetTreeListValue collects.
        /// </summary>
        private void DataBlock(object o)
        {
            var treeListView = o as TreeList;
            if (o != null)
            {
                try
                {

                    if (treeListView.InvokeRequired)
                    {
                        DelegateTreeDataSource d = new DelegateTreeDataSource(DataBlock);
                        treeListView.BeginInvoke(d, new object[] { o });
                    }
                    else
                    {
                        foreach (TreeListNode item in treeListView.Nodes)// Folder group
                        {
                            var folderGroupName = item.GetValue(0).ToString();
                            if (item.GetValue(0).ToString().Equals("Folder Group") && item.HasChildren)
                            {
                                foreach (TreeListNode folderName in item.Nodes)// folder
                                {
                                    if (folderName.HasChildren)
                                    {
                                        foreach (TreeListNode Menu in folderName.Nodes)// Menu
                                        {
                                            Menu.Visible = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerManager.Instance().GetLogger("CheckTreeList").Error(e.Message, e);
                }
            }
        }


        #endregion

        #region 保存、取值

        /// <summary>
        /// 在treeListView控件中获取当前选中的值
        /// 
        /// 调用这个函数保存数据
        /// </summary>
        /// <returns></returns>
        public string GetTreeListValue()
        {
            // The roots are never tested themselves; only their descendant leaves are. Each
            // checked leaf adds its Folder column text and a '|', and the last '|' is trimmed, so
            // checked leaves A and B give "A|B". Duplicate texts are kept, and a tree with nothing
            // checked gives "".
            string value = "";
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in this.Nodes)
            {
                string temp = "";
                GetTreeListValue(item, ref temp);
                value += temp;
            }
            return value.TrimEnd('|');
        }

        /// <summary>
        /// Works like GetTreeListValue, but each text is cut at '#' and repeated names are skipped,
        /// so checked leaves "IMG#Docs" and "Docs" give just "Docs".
        /// </summary>
        public string GetTreeListValue2()
        {
            string value = "";
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in this.Nodes)
            {
                string temp = "";
                GetTreeListValue2(item, ref temp);
                value += temp;
            }
            return value.TrimEnd('|');
        }

        private void GetTreeListValue(DevExpress.XtraTreeList.Nodes.TreeListNode root, ref string value)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in root.Nodes)
            {
                if (item.HasChildren)
                {
                    GetTreeListValue(item, ref value);
                }
                else
                {
                    // A null Tag counts as Unchecked, and Indeterminate leaves are not collected.
                    if ((CheckState)GetCheckState(item.Tag) == CheckState.Checked)
                    {
                        value = value + item.GetValue(_FolderColumn) + "|";
                    }
                }
            }
        }

        private void GetTreeListValue2(DevExpress.XtraTreeList.Nodes.TreeListNode root, ref string value)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in root.Nodes)
            {
                if (item.HasChildren)
                {
                    GetTreeListValue2(item, ref value);
                }
                else
                {
                    if ((CheckState)GetCheckState(item.Tag) == CheckState.Checked)
                    {
                        var letter = item.GetValue(_FolderColumn).ToString().Split('#'); // IMG#Folder Name
                        var folder = "";
                        // Only a text with exactly one '#' is cut; text with no '#' or with
                        // several is used whole.
                        if (2 == letter.Length)
                        {
                            folder = letter[1];
                        }
                        else
                        {
                            folder = item.GetValue(_FolderColumn).ToString();
                        }
                        // The leading '|' lets the first entry match too: with value "Docs|", the
                        // test looks for "|Docs|" in "|Docs|" and finds it.
                        if (!("|" + value).Contains("|" + folder + "|"))
                        {
                            value = value + folder + "|";
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 设置treeListView组件的显示值，连带设置选中值
        /// </summary>
        public void SetTreeListValue(string editValue)
        {
            LoggerManager.Instance().GetRootLogger().Info(">>>" + editValue);
            // Empty entries are dropped, so both "" and "A||B" are handled: "" checks nothing and
            // leaves the tree cleared.
            string[] temp = (editValue ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> values = new List<string>(temp.Length);
            foreach (var item in temp)
            {
                values.Add(item);
            }
            // Clearing first means that every node not named in the string ends up Unchecked.
            ClearNodesState();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in this.Nodes)
            { // treeList nodes
                SetTreeListValue(item, ref values);
            }
        }

        /// <summary>
        /// Each match removes one occurrence from the list, so a name listed once checks only the
        /// first matching leaf in traversal order. Checking a leaf also recomputes its ancestors
        /// through SetCheckedNode.
        /// </summary>
        private void SetTreeListValue(DevExpress.XtraTreeList.Nodes.TreeListNode root, ref List<string> values)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in root.Nodes)
            {

                if (item.HasChildren)
                {
                    SetTreeListValue(item, ref values);
                }
                else
                {
                    // Leaves of any other type are never checked here, even if their text is in
                    // the list.
                    if (item.GetValue(_TypeColumn) as string == TreeNodeType.Folder)
                    {
                        string val = item.GetValue(_FolderColumn) as string;
                        if (values.IndexOf(val) >= 0)
                        {
                            values.Remove(val);
                            this.SetCheckedNode(item, CheckState.Checked);
                        }
                    }
                }
            }
        }

        #endregion

        #region Select

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Toggles the focused node and its whole subtree, then rebuilds the value from the
            // tree. Unlike the mouse path, it does not call SetTreeListValue again. The base
            // handler still runs afterwards.
            if (e.KeyData == Keys.Space && this.FocusedNode != null)
            {
                SetCheckedNode(this.FocusedNode);
                var newEditValue = GetTreeListValue();
                if (OnEditValueChanged != null)
                {
                    OnEditValueChanged(this, _EditValue, newEditValue);
                }
                _EditValue = newEditValue;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hi = this.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                // Only clicks on the state image toggle; clicks elsewhere on a node just pass to
                // the base handler.
                if (hi.HitInfoType == HitInfoType.StateImage)
                {
                    SetCheckedNode(hi.Node);

                    var newEditValue = GetTreeListValue();
                    if (OnEditValueChanged != null)
                    {
                        OnEditValueChanged(this, _EditValue, newEditValue);
                    }
                    _EditValue = newEditValue;
                    // Running the collected string back through SetTreeListValue clears the tree
                    // and checks only leaves of Folder type, so a checked leaf of another type
                    // ends up unchecked here, and every parent mark is rebuilt from the leaves.
                    SetTreeListValue(newEditValue);
                }
            }
            base.OnMouseDown(e);
        }
        #endregion

        #region 获取状态、设置状态

        /// <summary>
        /// Indeterminate uses image 0, the same image as Unchecked, so a partly checked parent
        /// looks unchecked.
        /// </summary>
        protected void CheckTree_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            CheckState state = GetCheckState(e.Node.Tag);
            if (state == CheckState.Unchecked)
            {
                e.NodeImageIndex = 0;
            }
            else if (state == CheckState.Checked)
            {
                e.NodeImageIndex = 1;
            }
            else
            {
                e.NodeImageIndex = 0;
            }
        }

        /// <summary>
        /// Any non-null Tag is unboxed as a CheckState, so a node's Tag must only ever hold a
        /// CheckState value or null.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null)
            {
                return (CheckState)obj;
            }
            return CheckState.Unchecked;
        }

        /// <summary>
        /// 清空所有选中状态
        /// </summary>
        public void ClearNodesState()
        {
            foreach (TreeListNode node in this.Nodes)
            {
                this.SetCheckedNode(node, CheckState.Unchecked);
            }
        }
        /// <summary>
        /// 设置子节点选中状态
        /// </summary>
        /// <param name="node"></param>
        private void SetCheckedNode(TreeListNode node)
        {
            //得到当前节点的选中状态
            CheckState _enumCheck = GetCheckState(node.Tag);
            // Indeterminate toggles to Checked, not to Unchecked.
            if (_enumCheck == CheckState.Indeterminate || _enumCheck == CheckState.Unchecked)
            {
                _enumCheck = CheckState.Checked;
            }
            else
            {
                _enumCheck = CheckState.Unchecked;
            }

            SetCheckedNode(node, _enumCheck);

        }

        /// <summary>
        /// The order matters: the node and its descendants get their final state first, so that
        /// SetCheckedParentNodes sees settled siblings. BeginUpdate and EndUpdate batch the redraw.
        /// </summary>
        private void SetCheckedNode(TreeListNode node, CheckState check)
        {
            IsSetCheckedNode = true;
            this.BeginUpdate();
            node.Tag = (object)check;    //选中当前父节点的处理方法，选中父节点，则子节点也会全部选中

            SetCheckedChildNodes(node, check);    //选中父节点后再次确定当前子节点全部选中
            SetCheckedParentNodes(node, check);     //向上递归选中 
            this.EndUpdate();
            IsSetCheckedNode = false;
        }
        /// <summary>
        /// 先选中根节点，再使用递归选中根节点下的所有子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="check"></param>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            // Depth-first, it overwrites every descendant, hidden ones included, whatever state
            // each had before.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Tag = (object)check;
                SetCheckedChildNodes(node.Nodes[i], check);

            }

        }

        /// <summary>
        /// 此方法对已经选中的父节点有处理效果，当页面初始化进来参数都为0修改方法不成功
        /// </summary>
        /// <param name="node"></param>
        /// <param name="check"></param>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            // A parent becomes check only if all of its children now equal check; otherwise it
            // becomes Indeterminate. The recursion then climbs with the same check value. For
            // example, unchecking one of two checked siblings makes the parent Indeterminate, and
            // since that differs from Unchecked, the grandparent becomes Indeterminate as well.
            if (node.ParentNode != null)
            {
                bool b = false;
                CheckState _enumCheck;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    /*
                     * 当选中子树下的最后一个子节点时才会执行下面这段逻辑
                     * 将父节点也设置为选中状态
                     */
                    if (node.ParentNode.Nodes[i].Tag == null)
                        _enumCheck = CheckState.Unchecked;
                    else                       
                       _enumCheck = (CheckState)node.ParentNode.Nodes[i].Tag;
                    // The flag is set and the loop stops at the first child whose state differs
                    // from check.
                    if ((!check.Equals(_enumCheck)))
                    {
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.Tag = b ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }
        #endregion
    }
}
