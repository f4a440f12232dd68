// Stand-in for DevExpress.XtraBars.Docking (DevExpress, not served): the code names this namespace in a using directive only
// (dock panels); nothing of it is used, so it holds no types the code can see.
namespace DevExpress.XtraBars.Docking
{
    internal static class Namespace
    {
    }
}
