// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): the settings of a tree list (what
// it shows, how it behaves, selects, filters and drags), its appearances and the value types they take.
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// What a tree list shows: column headers, check boxes, grid lines, the auto-filter row, the summary footer.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }

        public bool ShowColumns { get; set; } = true;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowSummaryFooter { get; set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    /// <summary>
    /// How a tree list behaves: whether its cells can be edited, whether a check box can take the indeterminate
    /// state, whether a double click expands.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ImmediateEditor { get; set; } = true;

        public bool AllowExpandOnDblClick { get; set; } = true;

        public bool AllowIndeterminateCheckState { get; set; }

        public bool EnableFiltering { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }

        public DefaultBoolean CopyNodeHierarchy { get; set; }
    }

    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    /// <summary>
    /// Whether the user may drag nodes; a dragged node is the data of the drag.
    /// </summary>
    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }

        public DropNodesMode DropNodesMode { get; set; }
    }

    /// <summary>
    /// The appearances of a tree list's parts.
    /// </summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Which nodes a filter shows: Smart shows the matching nodes with their parents.
    /// </summary>
    public enum FilterMode
    {
        Default,
        Standard,
        Smart,
        Extended,
        ParentBranch,
        EntireBranch,
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus,
    }

    public enum DragNodesMode
    {
        None,
        Single,
        Multiple,
    }

    public enum DropNodesMode
    {
        Default,
        Standard,
        Advanced,
    }

    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None,
    }

    /// <summary>
    /// What is under a point of a tree list: a node's row (and the cell's column), or nothing.
    /// </summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }
    }
}
