// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): the tree list, a WinForms control
// that builds a tree of nodes from virtual data (records implementing TreeList.IVirtualTreeListData), shows
// it with columns, expand buttons and check boxes, and lets the user focus, expand and check nodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree with columns. Its <see cref="DataSource"/> is the root record: the root's child records are the top
    /// nodes, their child records the nodes below. Checking by the user asks <see cref="BeforeCheckNode"/> and
    /// tells <see cref="AfterCheckNode"/>; any change of a node's check state is told by <see cref="NodeChanged"/>.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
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
            _scrollBar.ValueChanged += (sender, e) => Invalidate();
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

        public TreeListColumnCollection Columns { get; }

        public TreeListNodes Nodes { get; }

        public TreeListNodesIterator NodesIterator { get; }

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        /// <summary>
        /// The root record (a <see cref="IVirtualTreeListData"/>); setting it builds the nodes anew.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (value != null && !(value is IVirtualTreeListData))
                    throw new NotSupportedException("The tree list stand-in takes virtual data (TreeList.IVirtualTreeListData) only.");
                _dataSource = value;
                BeginUpdate();
                Nodes.Clear();
                _focusedNode = null;
                if (value != null)
                    AddNodes(Nodes, null, (IVirtualTreeListData)value);
                FocusedNode = Nodes.Count > 0 ? Nodes[0] : null;
                EndUpdate();
            }
        }

        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set
            {
                if (_focusedNode == value)
                    return;
                _focusedNode = value;
                for (var parent = value?.ParentNode; parent != null; parent = parent.ParentNode)
                    parent.Expanded = true;
                MakeFocusedNodeVisible();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
                LayoutChanged();
            }
        }

        /// <summary>
        /// The images drawn at each node's state image index (an ImageList).
        /// </summary>
        public object StateImageList
        {
            get { return _stateImageList; }
            set { _stateImageList = value; LayoutChanged(); }
        }

        /// <summary>
        /// The images drawn at each node's select image index (an ImageList).
        /// </summary>
        public object SelectImageList
        {
            get { return _selectImageList; }
            set { _selectImageList = value; LayoutChanged(); }
        }

        internal TreeListViewInfo ViewInfo => _viewInfo ?? (_viewInfo = CreateViewInfo());

        internal int ViewWidth => ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0);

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
            int pageRows = Math.Max(1, (ClientSize.Height - ViewInfo.HeaderHeight) / rowHeight);
            int count = ViewInfo.VisibleNodes().Count;
            _scrollBar.Visible = count > pageRows;
            _scrollBar.LargeChange = pageRows;
            _scrollBar.Maximum = Math.Max(0, count - 1);
            _scrollBar.Value = Math.Min(_scrollBar.Value, Math.Max(0, count - pageRows));
            Invalidate();
        }

        internal void OnNodeCheckStateChanged(TreeListNode node)
        {
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Checked));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.CheckedState));
            Invalidate();
        }

        internal object GetCellValue(TreeListNode node, TreeListColumn column)
        {
            if (column == null || !(node.Record is IVirtualTreeListData record))
                return null;
            var info = new VirtualTreeGetCellValueInfo(node.Record, column);
            record.VirtualTreeGetCellValue(info);
            return info.CellData;
        }

        internal void SetCellValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (column == null)
                throw new ArgumentException("The tree list has no such column.");
            if (node.Record is IVirtualTreeListData record)
                record.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(node.Record, column, value));
            Invalidate();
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

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            var columns = ViewInfo.CalcColumns();
            foreach (var column in columns)
            {
                graphics.FillRectangle(SystemBrushes.Control, column.Value);
                graphics.DrawRectangle(SystemPens.ControlDark, column.Value.X, column.Value.Y, column.Value.Width - 1, column.Value.Height - 1);
                TextRenderer.DrawText(graphics, column.Key.Caption ?? column.Key.FieldName, Font, column.Value, SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            foreach (var row in ViewInfo.CalcRows(_scrollBar.Value))
            {
                var node = row.Node;
                bool focused = node == _focusedNode;
                if (focused)
                    graphics.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.Control, row.Bounds);
                if (node.HasChildren)
                {
                    var button = new Rectangle(row.ButtonBounds.X + 4, row.ButtonBounds.Y + (row.ButtonBounds.Height - 9) / 2, 8, 8);
                    graphics.DrawRectangle(SystemPens.ControlDark, button);
                    graphics.DrawLine(SystemPens.ControlText, button.X + 2, button.Y + 4, button.Right - 2, button.Y + 4);
                    if (!node.Expanded)
                        graphics.DrawLine(SystemPens.ControlText, button.X + 4, button.Y + 2, button.X + 4, button.Bottom - 2);
                }
                if (OptionsView.ShowCheckBoxes)
                {
                    if (node.CheckState == CheckState.Indeterminate)
                        ControlPaint.DrawMixedCheckBox(graphics, row.CheckBounds, ButtonState.Checked);
                    else
                        ControlPaint.DrawCheckBox(graphics, row.CheckBounds, node.Checked ? ButtonState.Checked : ButtonState.Normal);
                }
                ResourceCache.DrawImage(graphics, SelectImageList, node.SelectImageIndex, row.SelectImageLocation);
                ResourceCache.DrawImage(graphics, StateImageList, node.StateImageIndex, row.StateImageLocation);
                var textColor = focused && Focused ? SystemColors.HighlightText : ForeColor;
                for (int i = 0; i < columns.Count; i++)
                {
                    int left = i == 0 ? row.DataLocation.X : columns[i].Value.X;
                    var cell = new Rectangle(left, row.Bounds.Y, columns[i].Value.Right - left, row.Bounds.Height);
                    TextRenderer.DrawText(graphics, Convert.ToString(GetCellValue(node, columns[i].Key)), Font, cell, textColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            foreach (var row in ViewInfo.CalcRows(_scrollBar.Value))
            {
                if (!row.Bounds.Contains(e.Location))
                    continue;
                if (row.Node.HasChildren && row.ButtonBounds.Contains(e.Location))
                    row.Node.Expanded = !row.Node.Expanded;
                else
                {
                    FocusedNode = row.Node;
                    if (OptionsView.ShowCheckBoxes && row.CheckBounds.Contains(e.Location))
                        UserCheck(row.Node);
                }
                return;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible)
                _scrollBar.Value = Math.Max(0, Math.Min(_scrollBar.Maximum - _scrollBar.LargeChange + 1, _scrollBar.Value - e.Delta / 40));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_focusedNode == null)
                return;
            var nodes = ViewInfo.VisibleNodes();
            int index = nodes.IndexOf(_focusedNode);
            switch (e.KeyCode)
            {
                case Keys.Up when index > 0:
                    FocusedNode = nodes[index - 1];
                    break;
                case Keys.Down when index < nodes.Count - 1:
                    FocusedNode = nodes[index + 1];
                    break;
                case Keys.Left:
                    if (_focusedNode.Expanded)
                        _focusedNode.Expanded = false;
                    else if (_focusedNode.ParentNode != null)
                        FocusedNode = _focusedNode.ParentNode;
                    break;
                case Keys.Right:
                    _focusedNode.Expanded = true;
                    break;
                case Keys.Space when OptionsView.ShowCheckBoxes:
                    UserCheck(_focusedNode);
                    break;
            }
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
            foreach (var node in nodes)
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node))
                    Visit(node.Nodes, operation);
            }
        }
    }

    /// <summary>
    /// What a tree list shows.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
    }
}
