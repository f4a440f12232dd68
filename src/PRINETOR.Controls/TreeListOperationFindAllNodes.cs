using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Collections.Generic;

namespace PRINETOR.Controls {
    /// <summary>
    /// Gets a list of all nodes for a TreeList
    /// </summary>
    public class TreeListOperationFindAllNodes : TreeListOperation {
        List<TreeListNode> _allNodes;
        /// <summary>
        /// Initialize this object
        /// </summary>
        public TreeListOperationFindAllNodes() {
            _allNodes = new List<TreeListNode>();
        }
        /// <summary>
        /// Nodes are appended in the order the iterator visits them.
        /// </summary>
        public override void Execute(TreeListNode node) {
            _allNodes.Add(node);
        }
        /// <summary>
        /// Returning true for every node makes the iterator descend into each branch, so nested
        /// nodes are collected and not only the top level.
        /// </summary>
        public override bool NeedsVisitChildren(TreeListNode node) {
            return true;
        }
        /// <summary>
        /// Gets a collection of all TreeListNodes as a List
        /// </summary>
        public List<TreeListNode> Nodes {
            get { return _allNodes; }
        }
    }
}
