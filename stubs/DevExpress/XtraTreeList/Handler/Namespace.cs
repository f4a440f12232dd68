// Stand-in for DevExpress.XtraTreeList.Handler (DevExpress, not served): the code names this namespace in a using directive only
// (the tree list's input handlers); nothing of it is used, so it holds no types the code can see.
namespace DevExpress.XtraTreeList.Handler
{
    internal static class Namespace
    {
    }
}
