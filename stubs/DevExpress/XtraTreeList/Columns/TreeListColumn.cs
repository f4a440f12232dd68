// Stand-in for DevExpress.XtraTreeList.Columns (DevExpress WinForms, not served): the columns of a tree list,
// each showing one field of the records (or values the code gives, for an unbound column), with the editor
// its cells use, its sort order, its filter condition and its summary.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// A column of a tree list: shows the field <see cref="FieldName"/> under <see cref="Caption"/>.
    /// </summary>
    public class TreeListColumn
    {
        private int _visibleIndex = -1;

        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// Whether the column shows: not until it is made visible or given a visible index, as in DevExpress.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// The column's place among the shown columns; a negative index hides it.
        /// </summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value;
                Visible = value >= 0;
            }
        }

        public int Width { get; set; } = 100;

        public int MinWidth { get; set; } = 20;

        /// <summary>
        /// The order of the nodes by this column's values among their siblings.
        /// </summary>
        public SortOrder SortOrder { get; set; }

        /// <summary>
        /// Bound (the default) for a field of the records; else the values come from CustomUnboundColumnData.
        /// </summary>
        public UnboundColumnType UnboundType { get; set; }

        public ColumnFilterMode FilterMode { get; set; }

        /// <summary>
        /// The editor settings the cells are shown and edited with.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        public SummaryItemType SummaryFooter { get; set; } = SummaryItemType.None;

        /// <summary>
        /// The format of the summary in the footer ({0} is the value).
        /// </summary>
        public string SummaryFooterStrFormat { get; set; }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    /// <summary>
    /// How the text typed in a column's auto-filter cell matches the column's values.
    /// </summary>
    public enum AutoFilterCondition
    {
        Default,
        Like,
        Equals,
        Contains,
    }

    /// <summary>
    /// The columns of a tree list.
    /// </summary>
    public class TreeListColumnCollection : NotifyingCollection<TreeListColumn>
    {
        internal TreeListColumnCollection(TreeList treeList)
        {
            Changed += (sender, e) => treeList.ColumnsChanged();
        }

        /// <summary>
        /// Adds a new column and gives it.
        /// </summary>
        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void AddRange(TreeListColumn[] columns) => base.AddRange(columns);

        /// <summary>
        /// The shown columns, in their visible order (columns without a visible index last).
        /// </summary>
        internal IEnumerable<TreeListColumn> VisibleColumns =>
            this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);

        /// <summary>
        /// The column named by a column or a field name.
        /// </summary>
        internal TreeListColumn Find(object columnId) =>
            columnId as TreeListColumn ?? this.FirstOrDefault(c => c.FieldName == columnId as string);
    }
}
