using DevExpress.XtraTreeList;

namespace PRINETOR.Controls
{
    /// <summary>
    /// The program's tree list.
    /// </summary>
    public partial class Treelist : TreeList
    {
    }
}
