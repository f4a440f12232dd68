// Stand-in for DevExpress.XtraGrid.Views.Base (DevExpress WinForms, not served): the views of a grid: the rows
// of its records (sorted by the view's sort infos), their cell values (from the records' fields, or from
// CustomUnboundColumnData) and the mouse events of the grid, told with the view as sender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>
    /// A view of a grid control's records.
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value)
                    return;
                _gridControl = value;
                if (value != null)
                    Attach(value.Grid);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit() => Rebuild();

        internal virtual void Attach(DataGridView grid)
        {
        }

        /// <summary>
        /// Shows the view's columns and rows in the grid anew.
        /// </summary>
        internal virtual void Rebuild()
        {
        }

        /// <summary>
        /// Reads the records anew and shows them.
        /// </summary>
        public virtual void RefreshData()
        {
        }
    }

    /// <summary>
    /// A view with columns; its rows are the records of the grid's data source, in the order of its sort infos.
    /// A row handle is the index of a row as shown.
    /// </summary>
    public class ColumnView : BaseView
    {
        private List<object> _rows = new List<object>();

        public ColumnView()
        {
            Columns.Changed += (sender, e) => Rebuild();
            SortInfo.Changed += (sender, e) => RefreshData();
        }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event MouseEventHandler MouseMove;

        public event MouseEventHandler MouseUp;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public int RowCount => _rows.Count;

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;

        public void ShowLoadingPanel() => GridControl?.ShowLoading(true);

        public void HideLoadingPanel() => GridControl?.ShowLoading(false);

        public override void RefreshData()
        {
            IEnumerable<object> rows = DataHelper.Records(GridControl?.DataSource);
            var comparer = Comparer<object>.Create(DataHelper.Compare);
            IOrderedEnumerable<object> ordered = null;
            foreach (var sort in SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None))
            {
                Func<object, object> key = row => GetValue(row, sort.Column);
                bool descending = sort.SortOrder == ColumnSortOrder.Descending;
                ordered = ordered == null
                    ? (descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
                    : (descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
            }
            _rows = (ordered ?? rows).ToList();
            ShowRows();
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            var grid = GridControl?.Grid;
            var cell = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (cell != null && rowHandle >= 0 && rowHandle < grid.RowCount)
                grid.InvalidateCell(cell.Index, rowHandle);
        }

        internal override void Attach(DataGridView grid)
        {
            grid.MouseMove += (sender, e) => MouseMove?.Invoke(this, e);
            grid.MouseUp += (sender, e) => MouseUp?.Invoke(this, e);
            grid.CellValueNeeded += (sender, e) =>
            {
                if (e.RowIndex < _rows.Count && grid.Columns[e.ColumnIndex].Tag is GridColumn column)
                    e.Value = GetValue(_rows[e.RowIndex], column);
            };
            grid.CellValuePushed += (sender, e) =>
            {
                if (e.RowIndex < _rows.Count && grid.Columns[e.ColumnIndex].Tag is GridColumn column)
                    SetValue(_rows[e.RowIndex], column, e.Value);
            };
            grid.DataError += (sender, e) => e.ThrowException = false;
        }

        internal virtual void ShowRows()
        {
            var grid = GridControl?.Grid;
            if (grid == null)
                return;
            grid.RowCount = 0;
            grid.RowCount = _rows.Count;
            grid.Invalidate();
        }

        private object GetValue(object row, GridColumn column)
        {
            if (column.UnboundType == UnboundColumnType.Bound)
                return DataHelper.GetMember(row, column.FieldName);
            var e = new CustomColumnDataEventArgs(column, row, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        private void SetValue(object row, GridColumn column, object value)
        {
            if (column.UnboundType == UnboundColumnType.Bound)
                DataHelper.SetMember(row, column.FieldName, value);
            else
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, row, value, false));
        }
    }

    /// <summary>
    /// Asks for (IsGetData) or gives (IsSetData) the value of an unbound column's cell of a record.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, object row, object value, bool isGetData)
        {
            Column = column;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never,
    }
}
