using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace PRINETOR.Controls {
    public static class TreeListExtensionMethods {
        /// <summary>
        /// TreeList Extension Method.
        /// Gets a List of all TreeListNodes
        /// </summary>
        /// <returns>List of TreeListNodes</returns>
        public static List<TreeListNode> AllNodes(this TreeList TreeList) {
            var op = new TreeListOperationFindAllNodes();
            // Each call builds a fresh operation, so callers get their own list. An empty tree
            // yields an empty list.
            TreeList.NodesIterator.DoOperation(op);
            return op.Nodes;
        }
    }
}
