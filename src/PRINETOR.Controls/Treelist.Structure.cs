using DevExpress.XtraTreeList;

namespace PRINETOR.Controls
{
    public partial class Treelist
    {
        #region Properties

        /// <summary>
        /// The tree of nodes the list shows, from its top-level nodes.
        /// </summary>
        public TreeList TreeStructure => this;

        #endregion
    }
}
