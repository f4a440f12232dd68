// Stand-in for DevExpress.XtraTreeList.ViewInfo (DevExpress WinForms, not served): the layout of a tree list:
// its column headers and, for each shown node, where its expand button, check box, images and cells go.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// Lays a tree list out. Each row is, from the left: the indent of its level, the expand button, the check
    /// box (when shown), the select image, the state image, then the cells; a derived class may move them.
    /// </summary>
    public class TreeListViewInfo
    {
        internal const int Indent = 18;
        private const int CheckBoxSize = 13;

        public TreeListViewInfo(TreeList treeList)
        {
            TreeList = treeList;
            RC = new ResourceCache(treeList);
        }

        internal TreeList TreeList { get; }

        public ResourceCache RC { get; }

        internal int RowHeight =>
            Math.Max(TreeList.Font.Height + 4, Math.Max(RC.StateImageSize.Height, RC.SelectImageSize.Height) + 2);

        /// <summary>
        /// The height of the column headers (when shown) and of the auto-filter row under them (when shown).
        /// </summary>
        internal int HeaderHeight =>
            (TreeList.OptionsView.ShowColumns && TreeList.Columns.Count > 0 ? RowHeight : 0) + FilterRowHeight;

        internal int FilterRowHeight => TreeList.OptionsView.ShowAutoFilterRow ? RowHeight : 0;

        internal int FooterHeight => TreeList.OptionsView.ShowSummaryFooter ? RowHeight : 0;

        /// <summary>
        /// The header bounds of the shown columns, in order; the last one fills the width left.
        /// </summary>
        internal List<KeyValuePair<TreeListColumn, Rectangle>> CalcColumns()
        {
            var columns = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            int x = 0;
            foreach (var column in TreeList.Columns.VisibleColumns)
            {
                columns.Add(new KeyValuePair<TreeListColumn, Rectangle>(column, new Rectangle(x, 0, column.Width, HeaderHeight - FilterRowHeight)));
                x += column.Width;
            }
            if (columns.Count > 0 && x < TreeList.ViewWidth)
            {
                var last = columns[columns.Count - 1];
                columns[columns.Count - 1] = new KeyValuePair<TreeListColumn, Rectangle>(last.Key,
                    new Rectangle(last.Value.X, 0, TreeList.ViewWidth - last.Value.X, last.Value.Height));
            }
            return columns;
        }

        /// <summary>
        /// The nodes a user can see by scrolling: the top nodes and the children of expanded nodes that pass the
        /// filter (while a filter is set, the parents of the nodes that pass are shown expanded).
        /// </summary>
        internal List<TreeListNode> VisibleNodes()
        {
            var nodes = new List<TreeListNode>();
            TreeList.NodesIterator.DoOperation(new NodeOperation(
                node =>
                {
                    if (TreeList.PassesFilter(node))
                        nodes.Add(node);
                },
                node => TreeList.PassesFilter(node) && (node.Expanded || TreeList.IsFiltered)));
            return nodes;
        }

        /// <summary>
        /// The rows that fit in the tree list, from the shown node at <paramref name="topIndex"/> on.
        /// </summary>
        internal List<RowInfo> CalcRows(int topIndex)
        {
            var rows = new List<RowInfo>();
            var nodes = VisibleNodes();
            int top = HeaderHeight;
            for (int i = Math.Max(topIndex, 0); i < nodes.Count && top < TreeList.ClientSize.Height - FooterHeight; i++, top += RowHeight)
            {
                var ri = new RowInfo(nodes[i], new Rectangle(0, top, TreeList.ViewWidth, RowHeight));
                int x = ri.Node.Level * Indent;
                ri.ButtonBounds = new Rectangle(x, top, Indent, RowHeight);
                if (TreeList.OptionsView.ShowCheckBoxes)
                    ri.CheckBounds = new Rectangle(x + Indent + (Indent - CheckBoxSize) / 2, top + (RowHeight - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
                CalcSelectImage(ri);
                CalcStateImage(ri);
                ri.DataLocation = GetDataBoundsLocation(ri.Node, top);
                rows.Add(ri);
            }
            return rows;
        }

        protected virtual Point GetDataBoundsLocation(TreeListNode node, int top) =>
            new Point(ImagesLeft(node) + RC.SelectImageSize.Width + RC.StateImageSize.Width, top);

        protected virtual void CalcSelectImage(RowInfo ri)
        {
            ri.SelectImageLocation = RC.SelectImageSize.IsEmpty ? Point.Empty
                : new Point(ImagesLeft(ri.Node), ri.Bounds.Top + (ri.Bounds.Height - RC.SelectImageSize.Height) / 2);
        }

        protected virtual void CalcStateImage(RowInfo ri)
        {
            ri.StateImageLocation = RC.StateImageSize.IsEmpty ? Point.Empty
                : new Point(ImagesLeft(ri.Node) + RC.SelectImageSize.Width, ri.Bounds.Top + (ri.Bounds.Height - RC.StateImageSize.Height) / 2);
        }

        private int ImagesLeft(TreeListNode node) => (node.Level + (TreeList.OptionsView.ShowCheckBoxes ? 2 : 1)) * Indent;
    }

    /// <summary>
    /// The layout of one shown node. An image location left empty means the image is not drawn.
    /// </summary>
    public class RowInfo
    {
        public Point SelectImageLocation;
        public Point StateImageLocation;

        internal RowInfo(TreeListNode node, Rectangle bounds)
        {
            Node = node;
            Bounds = bounds;
        }

        public TreeListNode Node { get; }

        public Rectangle Bounds { get; }

        internal Rectangle ButtonBounds { get; set; }

        internal Rectangle CheckBounds { get; set; }

        internal Point DataLocation { get; set; }
    }

    /// <summary>
    /// The sizes of the tree list's images, from its image lists (ImageList or ImageCollection).
    /// </summary>
    public class ResourceCache
    {
        private readonly TreeList _treeList;

        internal ResourceCache(TreeList treeList)
        {
            _treeList = treeList;
        }

        public Size SelectImageSize => ImageSize(_treeList.SelectImageList);

        public Size StateImageSize => ImageSize(_treeList.StateImageList);

        private static Size ImageSize(object images) => ImageCollection.ListOf(images)?.ImageSize ?? Size.Empty;

        internal static void DrawImage(Graphics graphics, object images, int index, Point location)
        {
            if (!location.IsEmpty)
                ImageCollection.Draw(graphics, images, index, location);
        }
    }
}
