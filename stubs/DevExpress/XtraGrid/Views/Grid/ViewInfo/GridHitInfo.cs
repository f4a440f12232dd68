// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo (DevExpress WinForms, not served): what is at a point of
// a grid view: a cell (its row handle and column) or a column header.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(GridColumn column, int rowHandle, bool inRowCell, bool inColumnPanel)
        {
            Column = column;
            RowHandle = rowHandle;
            InRowCell = inRowCell;
            InColumnPanel = inColumnPanel;
        }

        public GridColumn Column { get; }

        public int RowHandle { get; }

        public bool InRowCell { get; }

        public bool InColumnPanel { get; }
    }
}
