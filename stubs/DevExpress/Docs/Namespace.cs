// Stand-in for DevExpress.Docs (DevExpress, not served): the code names this namespace in a using directive only
// (the Office document API umbrella); nothing of it is used, so it holds no types the code can see.
namespace DevExpress.Docs
{
    internal static class Namespace
    {
    }
}
