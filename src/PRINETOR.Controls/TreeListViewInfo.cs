/*
 * Adjusts the row layout of a DevExpress TreeList: data cells move left when a node has no image
 * index, and root nodes get no select image position. The auto-filter row is exempt from both left
 * shifts.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;

namespace PRINETOR.Controls {
    public class TreeListViewInfo : DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo {
        public TreeListViewInfo(TreeList treeList) : base(treeList) { }

        protected override Point GetDataBoundsLocation(TreeListNode node, int top) {
            var location = base.GetDataBoundsLocation(node, top);
            // An index of -1 means that image slot is empty, so the data cell moves left by one
            // image width. For example, with both indexes -1 and 16-pixel images, X moves left by
            // 32.
            if (node.StateImageIndex == -1 &&
                !ReferenceEquals(node.TreeList.Nodes.AutoFilterNode, node))
                location.X -= RC.SelectImageSize.Width;
            if (node.SelectImageIndex == -1 &&
                !ReferenceEquals(node.TreeList.Nodes.AutoFilterNode, node))
                location.X -= RC.StateImageSize.Width;
            return location;
        }
        protected override void CalcStateImage(RowInfo ri) {
            base.CalcStateImage(ri);
            // Whenever select images have a nonzero size, the state image is pulled left by the
            // select image width.
            if (Size.Empty != RC.SelectImageSize &&
                !ReferenceEquals(ri.Node.TreeList.Nodes.AutoFilterNode, ri.Node))
                ri.StateImageLocation.X -= RC.SelectImageSize.Width;
        }
        protected override void CalcSelectImage(RowInfo ri) {
            base.CalcSelectImage(ri);
            if (ri.Node.Level == 0)
                ri.SelectImageLocation = Point.Empty;
        }
    }
}
