// Stand-in for DevExpress.XtraTreeList.Nodes (DevExpress WinForms, not served): the nodes of a tree list,
// each holding its record, child nodes, check state, expansion and images.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node of a tree list, made by the tree list for one record of its data source.
    /// </summary>
    public class TreeListNode
    {
        private CheckState _checkState;
        private bool _expanded;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode, object record)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Record = record;
            Nodes = new TreeListNodes(treeList);
        }

        internal object Record { get; }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public TreeListNodes Nodes { get; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool HasChildren => Nodes.Count > 0;

        public int StateImageIndex { get; set; } = -1;

        public int SelectImageIndex { get; set; } = -1;

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                    return;
                _expanded = value;
                TreeList.LayoutChanged();
            }
        }

        /// <summary>
        /// The check state; a change is told by the tree list's NodeChanged event.
        /// </summary>
        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                    return;
                _checkState = value;
                TreeList.OnNodeCheckStateChanged(this);
            }
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>
        /// Sets the check state and expansion a rebuilt node takes over from the node it replaces, untold.
        /// </summary>
        internal void RestoreState(CheckState checkState, bool expanded)
        {
            _checkState = checkState;
            _expanded = expanded;
        }

        /// <summary>
        /// The value of a cell, by column or field name, as the record gives it; a field that no column shows is read
        /// from the record.
        /// </summary>
        public object GetValue(object columnId)
        {
            TreeListColumn column = TreeList.Columns.Find(columnId);
            return column == null && columnId is string field ? DataHelper.GetMember(Record, field) : TreeList.GetCellValue(this, column);
        }

        /// <summary>
        /// Gives the record a new value for a cell, by column or field name.
        /// </summary>
        public void SetValue(object columnId, object value) => TreeList.SetCellValue(this, TreeList.Columns.Find(columnId), value);
    }

    /// <summary>
    /// The nodes of a tree list at one level: its top nodes, or the children of a node.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        /// <summary>
        /// The node of the auto-filter row; the stand-in shows no auto-filter row, so there is none.
        /// </summary>
        public TreeListNode AutoFilterNode => null;

        public int IndexOf(TreeListNode node) => _nodes.IndexOf(node);

        internal void Add(TreeListNode node) => _nodes.Add(node);

        internal void Clear() => _nodes.Clear();

        internal void Insert(int index, TreeListNode node) => _nodes.Insert(index, node);

        internal void Remove(TreeListNode node) => _nodes.Remove(node);

        /// <summary>
        /// Puts the nodes in the given order.
        /// </summary>
        internal void Reorder(IEnumerable<TreeListNode> nodes)
        {
            var ordered = nodes.ToList();
            _nodes.Clear();
            _nodes.AddRange(ordered);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
