// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): the tree list, a WinForms control
// that builds a tree of nodes from its data source (virtual data: records implementing
// TreeList.IVirtualTreeListData; or a list of records linked by key and parent fields), shows it with columns,
// expand buttons, check boxes and images, and lets the user focus, expand, check, filter and edit nodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree with columns. Its <see cref="DataSource"/> is either the root record of virtual data (the root's
    /// child records are the top nodes, their child records the nodes below) or a list of records, where a record
    /// whose <see cref="ParentFieldName"/> value is another's <see cref="KeyFieldName"/> value is its child.
    /// Checking by the user asks <see cref="BeforeCheckNode"/> and tells <see cref="AfterCheckNode"/>; any change of
    /// a node's check state is told by <see cref="NodeChanged"/>.
    /// </summary>
    public partial class TreeList : Control, ISupportInitialize
    {
        private readonly VScrollBar _scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private TreeListViewInfo _viewInfo;
        private object _dataSource;
        private object _stateImageList;
        private object _selectImageList;
        private TreeListNode _focusedNode;
        private int _updateCount;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            NodesIterator = new TreeListNodesIterator(this);
            _scrollBar.ValueChanged += (sender, e) =>
            {
                CloseEditor();
                Invalidate();
            };
            Controls.Add(_scrollBar);
        }

        /// <summary>
        /// A record of a tree list's virtual data: gives its child records and cell values, and takes new ones.
        /// </summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);

            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);

            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        public event CheckNodeEventHandler BeforeCheckNode;

        public event NodeEventHandler AfterCheckNode;

        public event NodeChangedEventHandler NodeChanged;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event EventHandler SelectionChanged;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event GetStateImageEventHandler GetStateImage;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        public event GetCustomSummaryValueEventHandler GetCustomSummaryValue;

        public TreeListColumnCollection Columns { get; }

        public TreeListNodes Nodes { get; }

        public TreeListNodesIterator NodesIterator { get; }

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();

        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// The editor settings that columns and cells use.
        /// </summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>
        /// The field of a listed record that identifies it.
        /// </summary>
        public string KeyFieldName { get; set; } = "ID";

        /// <summary>
        /// The field of a listed record that holds its parent's key.
        /// </summary>
        public string ParentFieldName { get; set; } = "ParentID";

        /// <summary>
        /// The root record of virtual data, or a list of records; setting it builds the nodes anew.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                BuildNodes();
            }
        }

        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set
            {
                if (_focusedNode == value)
                    return;
                CloseEditor();
                _focusedNode = value;
                for (var parent = value?.ParentNode; parent != null; parent = parent.ParentNode)
                    parent.Expanded = true;
                MakeFocusedNodeVisible();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                LayoutChanged();
            }
        }

        /// <summary>
        /// The images drawn at each node's state image index (an ImageList or ImageCollection).
        /// </summary>
        public object StateImageList
        {
            get { return _stateImageList; }
            set { _stateImageList = value; LayoutChanged(); }
        }

        /// <summary>
        /// The images drawn at each node's select image index (an ImageList or ImageCollection).
        /// </summary>
        public object SelectImageList
        {
            get { return _selectImageList; }
            set { _selectImageList = value; LayoutChanged(); }
        }

        /// <summary>
        /// The index, among the shown nodes, of the node at the top of the view.
        /// </summary>
        public int TopVisibleNodeIndex
        {
            get { return _scrollBar.Value; }
            set { _scrollBar.Value = Math.Max(0, Math.Min(value, _scrollBar.Maximum)); }
        }

        internal TreeListViewInfo ViewInfo => _viewInfo ?? (_viewInfo = CreateViewInfo());

        internal int ViewWidth => ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0);

        private bool IsVirtual => _dataSource is IVirtualTreeListData;

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        /// <summary>
        /// Checks every node, telling each change by <see cref="NodeChanged"/>.
        /// </summary>
        public void CheckAll()
        {
            BeginUpdate();
            NodesIterator.DoOperation(new NodeOperation(node => node.Checked = true, node => true));
            EndUpdate();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            NodesIterator.DoOperation(new NodeOperation(node => node.Expanded = true, node => true));
            EndUpdate();
        }

        /// <summary>
        /// Builds the nodes anew from the data source; nodes of the same records keep their check state and expansion.
        /// </summary>
        public void RefreshDataSource() => BuildNodes();

        /// <summary>
        /// Makes the nodes of the data source now (the stand-in makes them when the data source is set).
        /// </summary>
        public void ForceInitialize() => LayoutChanged();

        /// <summary>
        /// The node shown at an index among the shown nodes (from the top of the tree, not of the view).
        /// </summary>
        public TreeListNode GetNodeByVisibleIndex(int index)
        {
            var nodes = ViewInfo.VisibleNodes();
            return index >= 0 && index < nodes.Count ? nodes[index] : null;
        }

        /// <summary>
        /// The index of a node among its siblings.
        /// </summary>
        public int GetNodeIndex(TreeListNode node) => SiblingsOf(node).IndexOf(node);

        /// <summary>
        /// Moves a node to an index among its siblings.
        /// </summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            var siblings = SiblingsOf(node);
            siblings.Remove(node);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), node);
            LayoutChanged();
        }

        /// <summary>
        /// Removes a node and its children from the tree.
        /// </summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null)
                return;
            for (var focused = _focusedNode; focused != null; focused = focused.ParentNode)
            {
                if (focused == node)
                {
                    FocusedNode = node.ParentNode;
                    break;
                }
            }
            SiblingsOf(node).Remove(node);
            LayoutChanged();
        }

        public void RefreshNode(TreeListNode node) => Invalidate();

        public void RefreshCell(TreeListNode node, TreeListColumn column) => Invalidate();

        public void InvalidateNode(TreeListNode node) => Invalidate();

        /// <summary>
        /// Leaves the focused cell: the row stays focused, no cell is edited.
        /// </summary>
        public void ClearFocusedColumn()
        {
            CloseEditor();
            _focusedColumn = null;
            Invalidate();
        }

        /// <summary>
        /// The node (and the column of the cell) at a point of the tree list.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var row = ViewInfo.CalcRows(_scrollBar.Value).FirstOrDefault(r => r.Bounds.Contains(point));
            return new TreeListHitInfo(row?.Node, row == null ? null : ColumnAt(row, point.X));
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                LayoutChanged();
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();

        void ISupportInitialize.EndInit() => EndUpdate();

        protected virtual TreeListViewInfo CreateViewInfo() => new TreeListViewInfo(this);

        internal void LayoutChanged()
        {
            if (_updateCount > 0)
                return;
            int rowHeight = ViewInfo.RowHeight;
            int pageRows = Math.Max(1, (ClientSize.Height - ViewInfo.HeaderHeight - ViewInfo.FooterHeight) / rowHeight);
            int count = ViewInfo.VisibleNodes().Count;
            _scrollBar.Visible = count > pageRows;
            _scrollBar.LargeChange = pageRows;
            _scrollBar.Maximum = Math.Max(0, count - 1);
            _scrollBar.Value = Math.Min(_scrollBar.Value, Math.Max(0, count - pageRows));
            LayoutFilterRow();
            Invalidate();
        }

        internal void ColumnsChanged()
        {
            _filterBoxes.ForEach(box => box.Dispose());
            _filterBoxes.Clear();
            _filters.Clear();
            LayoutChanged();
        }

        internal void OnNodeCheckStateChanged(TreeListNode node)
        {
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Checked));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.CheckedState));
            Invalidate();
        }

        /// <summary>
        /// The value of a cell: from the record (by virtual data or its field), or, for an unbound column whose field
        /// the record does not have, from CustomUnboundColumnData.
        /// </summary>
        internal object GetCellValue(TreeListNode node, TreeListColumn column)
        {
            if (column == null)
                return null;
            if (column.UnboundType != Data.UnboundColumnType.Bound && !DataHelper.HasMember(node.Record, column.FieldName))
            {
                var e = new CustomColumnDataEventArgs(node, column, node.Record, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            if (!IsVirtual || !(node.Record is IVirtualTreeListData record))
                return DataHelper.GetMember(node.Record, column.FieldName);
            var info = new VirtualTreeGetCellValueInfo(node.Record, column);
            record.VirtualTreeGetCellValue(info);
            return info.CellData;
        }

        internal void SetCellValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (column == null)
                throw new ArgumentException("The tree list has no such column.");
            if (column.UnboundType != Data.UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(node, column, node.Record, value, false));
            else if (IsVirtual && node.Record is IVirtualTreeListData record)
                record.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(node.Record, column, value));
            else
                DataHelper.SetMember(node.Record, column.FieldName, value);
            Invalidate();
        }

        /// <summary>
        /// The editor settings of a cell: the column's, unless a CustomNodeCellEdit handler (and, for editing,
        /// first a CustomNodeCellEditForEditing handler) gives others.
        /// </summary>
        internal RepositoryItem CellRepositoryItem(TreeListNode node, TreeListColumn column, bool forEditing)
        {
            var e = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, e);
            if (forEditing)
                CustomNodeCellEditForEditing?.Invoke(this, e);
            return e.RepositoryItem;
        }

        private TreeListNodes SiblingsOf(TreeListNode node) => node.ParentNode?.Nodes ?? Nodes;

        private void BuildNodes()
        {
            var states = new Dictionary<object, TreeListNode>();
            NodesIterator.DoOperation(new NodeOperation(node =>
            {
                if (node.Record != null)
                    states[node.Record] = node;
            }, node => true));
            var focusedRecord = _focusedNode?.Record;
            BeginUpdate();
            CloseEditor();
            Nodes.Clear();
            _focusedNode = null;
            if (_dataSource is IVirtualTreeListData root)
                AddNodes(Nodes, null, root);
            else if (_dataSource != null)
                AddListNodes(DataHelper.Records(_dataSource));
            TreeListNode focused = null;
            NodesIterator.DoOperation(new NodeOperation(node =>
            {
                if (node.Record != null && states.TryGetValue(node.Record, out var old))
                    node.RestoreState(old.CheckState, old.Expanded);
                if (focusedRecord != null && node.Record == focusedRecord)
                    focused = node;
            }, node => true));
            SortNodes(Nodes);
            UpdateFilter();
            // DevExpress loads a tree list that is not created yet only when it is shown: no focus change to tell.
            if (!IsHandleCreated)
                _focusedNode = focused ?? (Nodes.Count > 0 ? Nodes[0] : null);
            else
                FocusedNode = focused ?? (Nodes.Count > 0 ? Nodes[0] : null);
            EndUpdate();
        }

        private void AddNodes(TreeListNodes nodes, TreeListNode parent, IVirtualTreeListData record)
        {
            var info = new VirtualTreeGetChildNodesInfo(record);
            record.VirtualTreeGetChildNodes(info);
            if (info.Children == null)
                return;
            foreach (var child in info.Children)
            {
                var node = new TreeListNode(this, parent, child);
                nodes.Add(node);
                if (child is IVirtualTreeListData childRecord)
                    AddNodes(node.Nodes, node, childRecord);
            }
        }

        /// <summary>
        /// Makes a node for each listed record, under the node of the record its parent field names (top-level when
        /// none does, or when the records have no key and parent fields).
        /// </summary>
        private void AddListNodes(List<object> records)
        {
            bool linked = records.Count > 0 && DataHelper.HasMember(records[0], KeyFieldName) && DataHelper.HasMember(records[0], ParentFieldName);
            if (!linked)
            {
                records.ForEach(record => Nodes.Add(new TreeListNode(this, null, record)));
                return;
            }
            var keys = new HashSet<object>(records.Select(r => DataHelper.GetMember(r, KeyFieldName)).Where(k => k != null));
            var children = records.ToLookup(r => DataHelper.GetMember(r, ParentFieldName) is var p && p != null && keys.Contains(p) ? p : this);
            var made = new HashSet<object>();
            void Add(TreeListNodes nodes, TreeListNode parent, object record)
            {
                if (!made.Add(record))
                    return;
                var node = new TreeListNode(this, parent, record);
                nodes.Add(node);
                var key = DataHelper.GetMember(record, KeyFieldName);
                if (key != null)
                {
                    foreach (var child in children[key])
                        Add(node.Nodes, node, child);
                }
            }
            foreach (var record in children[this])
                Add(Nodes, null, record);
        }

        /// <summary>
        /// Orders each node's children by the first column with a sort order.
        /// </summary>
        private void SortNodes(TreeListNodes nodes)
        {
            var column = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (column == null)
                return;
            var comparer = Comparer<object>.Create(DataHelper.Compare);
            Func<TreeListNode, object> key = node => GetCellValue(node, column);
            nodes.Reorder(column.SortOrder == SortOrder.Descending ? nodes.OrderByDescending(key, comparer).ToList() : nodes.OrderBy(key, comparer).ToList());
            foreach (var node in nodes)
                SortNodes(node.Nodes);
        }

        /// <summary>
        /// The user's check: the node takes the other state if <see cref="BeforeCheckNode"/> allows it.
        /// </summary>
        private void UserCheck(TreeListNode node)
        {
            var e = new CheckNodeEventArgs(node, node.Checked ? CheckState.Unchecked : CheckState.Checked);
            BeforeCheckNode?.Invoke(this, e);
            if (!e.CanCheck)
                return;
            node.CheckState = e.State;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        private void MakeFocusedNodeVisible()
        {
            if (_updateCount > 0 || _focusedNode == null)
                return;
            LayoutChanged();
            int index = ViewInfo.VisibleNodes().IndexOf(_focusedNode);
            if (index < 0)
                return;
            if (index < _scrollBar.Value)
                _scrollBar.Value = index;
            else if (index >= _scrollBar.Value + _scrollBar.LargeChange)
                _scrollBar.Value = Math.Min(_scrollBar.Maximum, index - _scrollBar.LargeChange + 1);
        }
    }

    /// <summary>
    /// Walks a tree list's nodes, parents before their children, running an operation on each.
    /// </summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void DoOperation(TreeListOperation operation) => Visit(_treeList.Nodes, operation);

        private static void Visit(IEnumerable<TreeListNode> nodes, TreeListOperation operation)
        {
            foreach (var node in nodes.ToList())
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node))
                    Visit(node.Nodes, operation);
            }
        }
    }
}
