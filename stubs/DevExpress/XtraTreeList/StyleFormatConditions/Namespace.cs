// Stand-in for DevExpress.XtraTreeList.StyleFormatConditions (DevExpress, not served): the code names this namespace in a using directive only
// (the tree list's style format conditions); nothing of it is used, so it holds no types the code can see.
namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    internal static class Namespace
    {
    }
}
