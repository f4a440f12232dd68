// Stand-in for DevExpress.Data (DevExpress WinForms, not served): the sort order of columns and the value
// types of unbound columns.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending,
    }

    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object,
    }
}
