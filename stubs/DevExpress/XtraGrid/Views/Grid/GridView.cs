// Stand-in for DevExpress.XtraGrid.Views.Grid (DevExpress WinForms, not served): the grid view, which shows its
// visible columns as the DataGridView's columns (check box, combo box or text columns, as their editor
// settings ask; cells with editor settings are drawn by them) filling its width, with its view and selection
// options.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A view of rows and columns. The first GroupCount sort infos group the rows: the stand-in shows the rows
    /// sorted by them, without group rows.
    /// </summary>
    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public int GroupCount { get; set; }

        /// <summary>
        /// What is at a point of the grid control: a cell (its row and column) or a column header.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var grid = GridControl?.Grid;
            var hit = grid?.HitTest(point.X, point.Y);
            if (hit == null)
                return new GridHitInfo(null, GridControl.InvalidRowHandle, false, false);
            var column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            return new GridHitInfo(column, hit.Type == DataGridViewHitTestType.Cell ? hit.RowIndex : GridControl.InvalidRowHandle,
                hit.Type == DataGridViewHitTestType.Cell, hit.Type == DataGridViewHitTestType.ColumnHeader);
        }

        public void RefreshRow(int rowHandle)
        {
            var grid = GridControl?.Grid;
            if (grid != null && rowHandle >= 0 && rowHandle < grid.RowCount)
                grid.InvalidateRow(rowHandle);
        }

        /// <summary>
        /// Shows the rows of every group; the stand-in's groups are always expanded.
        /// </summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>
        /// The handles of the selected rows.
        /// </summary>
        public int[] GetSelectedRows() =>
            GridControl?.Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray() ?? new int[0];

        /// <summary>
        /// Gives the record the value being edited.
        /// </summary>
        public void PostEditor() => GridControl?.Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);

        /// <summary>
        /// Gives the record the value being edited and ends the editing.
        /// </summary>
        public void CloseEditor() => GridControl?.Grid.EndEdit();

        internal override void Attach(DataGridView grid)
        {
            base.Attach(grid);
            grid.CellPainting += (sender, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column)
                    || column.ColumnEdit == null || grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    return;
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                column.ColumnEdit.DrawCell(e.Graphics, Rectangle.Inflate(e.CellBounds, -2, 0), e.Value, e.CellStyle.Font,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.Handled = true;
            };
            Rebuild();
        }

        /// <summary>
        /// Makes the grid's columns from the visible columns, applies the options, and reads the rows.
        /// </summary>
        internal override void Rebuild()
        {
            var grid = GridControl?.Grid;
            if (grid == null || GridControl.Initializing)
                return;
            grid.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                var shown = column.ColumnEdit?.CreateGridColumn() ?? new DataGridViewTextBoxColumn();
                shown.Tag = column;
                shown.Name = column.Name;
                shown.HeaderText = column.Caption ?? column.FieldName;
                shown.Width = column.Width;
                shown.FillWeight = Math.Max(1, column.Width);
                // A column fixed at the left keeps its width: a grid's columns cannot fill its width past a frozen one.
                if (column.OptionsColumn.FixedWidth || column.Fixed == FixedStyle.Left)
                    shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                shown.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                shown.Frozen = column.Fixed == FixedStyle.Left;
                shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                shown.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (column.AppearanceHeader.Options.UseTextOptions && column.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center)
                    shown.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(shown);
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            bool horizontal = OptionsView.ShowHorizontalLines.ToBoolean(true), vertical = OptionsView.ShowVerticalLines.ToBoolean(true);
            grid.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow ? SystemColors.Control : Color.Empty;
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.EnableAppearanceFocusedCell)
            {
                grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : grid.DefaultCellStyle.BackColor;
                grid.DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
            }
            RefreshData();
        }
    }

    public class GridOptionsView
    {
        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowGroupExpandCollapseButtons { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; }

        public DefaultBoolean ShowHorizontalLines { get; set; }

        public DefaultBoolean ShowVerticalLines { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;
    }
}
