// Stand-in for DevExpress.XtraGrid.Views.Layout (DevExpress, not served): the code names this namespace in a using directive only
// (the layout (card) view of a grid); nothing of it is used, so it holds no types the code can see.
namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class Namespace
    {
    }
}
