// Stand-in for DevExpress.XtraTreeList.Columns (DevExpress WinForms, not served): the columns of a tree list,
// each showing one field of the records.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// A column of a tree list: shows the field <see cref="FieldName"/> under <see cref="Caption"/>.
    /// </summary>
    public class TreeListColumn
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 100;
    }

    /// <summary>
    /// The columns of a tree list.
    /// </summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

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

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            _treeList.LayoutChanged();
        }
    }
}
