// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): the arguments of the tree list's
// node events and of the virtual-data calls it makes on the records (TreeList.IVirtualTreeListData).
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    /// <summary>
    /// Asks, before the user checks or unchecks a node, whether it may take the new state.
    /// </summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState state) : base(node)
        {
            State = state;
        }

        /// <summary>
        /// The state the node is about to take.
        /// </summary>
        public CheckState State { get; }

        public bool CanCheck { get; set; } = true;
    }

    /// <summary>
    /// What changed on a node: the check state is told both as Checked and as CheckedState.
    /// </summary>
    public enum NodeChangeTypeEnum
    {
        Checked,
        CheckedState,
    }

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    /// <summary>
    /// Asks a record for its child records.
    /// </summary>
    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; }

        public IEnumerable Children { get; set; }
    }

    /// <summary>
    /// Asks a record for the value of one of its cells.
    /// </summary>
    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; }

        public TreeListColumn Column { get; }

        public object CellData { get; set; }
    }

    /// <summary>
    /// Tells a record the new value of one of its cells.
    /// </summary>
    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object newCellData)
        {
            Node = node;
            Column = column;
            NewCellData = newCellData;
        }

        public object Node { get; }

        public TreeListColumn Column { get; }

        public object NewCellData { get; }
    }
}
