// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): the arguments of the tree list's
// node, drawing, editing, unbound-data and summary events and of the virtual-data calls it makes on the
// records (TreeList.IVirtualTreeListData).
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public delegate void GetCustomSummaryValueEventHandler(object sender, GetCustomSummaryValueEventArgs e);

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

    /// <summary>
    /// Asks for the index of a node's image in the state image list.
    /// </summary>
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node)
        {
            NodeImageIndex = nodeImageIndex;
        }

        public int NodeImageIndex { get; set; }
    }

    /// <summary>
    /// Asks for the value a cell shows, which a handler may change.
    /// </summary>
    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }

    /// <summary>
    /// A cell about to be drawn: a handler may change its text and appearance, or draw it and set Handled.
    /// </summary>
    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, string cellText, AppearanceObject appearance) : base(node)
        {
            Column = column;
            CellText = cellText;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; }

        public string CellText { get; set; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// A node's check box about to be drawn; setting ObjectArgs.State to Disabled draws it disabled.
    /// </summary>
    public class CustomDrawNodeCheckBoxEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node) : base(node)
        {
        }

        public ObjectInfoArgs ObjectArgs { get; } = new ObjectInfoArgs();

        public bool Handled { get; set; }

        /// <summary>
        /// Draws the check box as the tree list would (which it does anyway unless Handled is set).
        /// </summary>
        public void DefaultDraw()
        {
        }
    }

    /// <summary>
    /// Asks for the editor settings with which a cell is shown (CustomNodeCellEdit) or edited
    /// (CustomNodeCellEditForEditing); a handler may give other ones.
    /// </summary>
    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem repositoryItem) : base(node)
        {
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public TreeListColumn Column { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>
    /// Asks for (IsGetData) or gives (IsSetData) the value of an unbound column's cell.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(TreeListNode node, TreeListColumn column, object row, object value, bool isGetData)
        {
            Node = node;
            Column = column;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }

    /// <summary>
    /// Asks for the value of a column's custom summary, shown in the footer.
    /// </summary>
    public class GetCustomSummaryValueEventArgs : EventArgs
    {
        public GetCustomSummaryValueEventArgs(TreeListColumn column)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }

        public object CustomValue { get; set; }
    }
}
