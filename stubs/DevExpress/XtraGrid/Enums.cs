// Stand-in for DevExpress.XtraGrid (DevExpress WinForms, not served): how grid and tree list columns filter
// and sort, by value or by shown text.
namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode
    {
        Value,
        DisplayText,
    }

    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom,
    }
}
