// Stand-in for DevExpress.XtraTreeList.Data (DevExpress WinForms, not served): the value type of a tree list
// column whose values the code gives (CustomUnboundColumnData) instead of the records.
namespace DevExpress.XtraTreeList.Data
{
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
