// Stand-in for DevExpress.XtraTreeList.Nodes.Operations (DevExpress WinForms, not served): an operation that
// the tree list's nodes iterator runs on each node it visits.
using System;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>
    /// Run by <see cref="TreeListNodesIterator.DoOperation"/> on each node, parents before their children;
    /// the children of a node are visited when <see cref="NeedsVisitChildren"/> says so.
    /// </summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
    }

    /// <summary>
    /// An operation given by delegates, for the tree list's own walks over its nodes.
    /// </summary>
    internal class NodeOperation : TreeListOperation
    {
        private readonly Action<TreeListNode> _execute;
        private readonly Func<TreeListNode, bool> _visitChildren;

        public NodeOperation(Action<TreeListNode> execute, Func<TreeListNode, bool> visitChildren)
        {
            _execute = execute;
            _visitChildren = visitChildren;
        }

        public override void Execute(TreeListNode node) => _execute(node);

        public override bool NeedsVisitChildren(TreeListNode node) => _visitChildren(node);
    }
}
