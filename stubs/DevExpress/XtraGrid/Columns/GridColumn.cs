// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms, not served): the columns of a grid view, each
// showing one field of the records (or values the code gives, for an unbound column) with the editor settings
// its cells use, and the sort orders of a view.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column of a grid view: shows the field <see cref="FieldName"/> under <see cref="Caption"/>.
    /// </summary>
    public class GridColumn
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 75;

        public object Tag { get; set; }

        public FixedStyle Fixed { get; set; }

        public ColumnSortMode SortMode { get; set; }

        /// <summary>
        /// Bound (the default) for a field of the records; else the values come from CustomUnboundColumnData.
        /// </summary>
        public UnboundColumnType UnboundType { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool AllowSize { get; set; } = true;

        public bool FixedWidth { get; set; }

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowGroup { get; set; }

        public DefaultBoolean AllowSort { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        public void AddRange(GridColumn[] columns) => base.AddRange(columns);
    }

    /// <summary>
    /// A column a view sorts its rows by, and in which order.
    /// </summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : NotifyingCollection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] sortInfos) => base.AddRange(sortInfos);
    }

    /// <summary>
    /// Whether a column stays in place at an edge when the others scroll.
    /// </summary>
    public enum FixedStyle
    {
        None,
        Left,
        Right,
    }
}
