// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms, not served): the navigation bar: group headers one
// under the other; the active group's control container fills the space under its header. A click on a header
// makes its group active.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>
    /// Groups with headers; the active group shows its control container.
    /// </summary>
    public class NavBarControl : Control
    {
        private NavBarGroup _activeGroup;
        private int _updateCount;

        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Groups = new NavBarGroupCollection(this);
        }

        public event NavBarGroupEventHandler GroupExpanded;

        public NavBarGroupCollection Groups { get; }

        public NavBarGroup ActiveGroup
        {
            get { return _activeGroup ?? Groups.FirstOrDefault(); }
            set
            {
                if (value == _activeGroup)
                    return;
                _activeGroup = value;
                GroupsChanged();
                if (value != null)
                    GroupExpanded?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        public object SmallImages { get; set; }

        public object LargeImages { get; set; }

        public string PaintStyleName { get; set; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        private int HeaderHeight => Font.Height + 10;

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                GroupsChanged();
        }

        /// <summary>
        /// What is at a point: a group's header, or its container.
        /// </summary>
        public NavBarHitInfo CalcHitInfo(Point point)
        {
            foreach (var group in Groups)
            {
                if (HeaderBounds(group).Contains(point))
                    return new NavBarHitInfo(point, group, true);
                if (group == ActiveGroup && group.ControlContainer != null && group.ControlContainer.Bounds.Contains(point))
                    return new NavBarHitInfo(point, group, false);
            }
            return new NavBarHitInfo(point, null, false);
        }

        internal void GroupsChanged()
        {
            if (_updateCount > 0)
                return;
            foreach (var group in Groups.Where(g => g.ControlContainer != null && g.ControlContainer.Parent != this))
                Controls.Add(group.ControlContainer);
            PerformLayout();
            Invalidate();
        }

        private Rectangle HeaderBounds(NavBarGroup group)
        {
            int index = Groups.IndexOf(group), active = Groups.IndexOf(ActiveGroup);
            int y = index * HeaderHeight + (active >= 0 && index > active ? ContentHeight : 0);
            return new Rectangle(0, y, ClientSize.Width, HeaderHeight);
        }

        private int ContentHeight => Math.Max(0, ClientSize.Height - Groups.Count * HeaderHeight);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (var group in Groups.Where(g => g.ControlContainer != null))
            {
                group.ControlContainer.Visible = group == ActiveGroup;
                if (group == ActiveGroup)
                    group.ControlContainer.Bounds = new Rectangle(0, HeaderBounds(group).Bottom, ClientSize.Width, ContentHeight);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var images = ImageCollection.ListOf(SmallImages);
            foreach (var group in Groups)
            {
                var header = HeaderBounds(group);
                e.Graphics.FillRectangle(SystemBrushes.Control, header);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                int x = 6;
                if (images != null && group.SmallImageIndex >= 0)
                {
                    ImageCollection.Draw(e.Graphics, SmallImages, group.SmallImageIndex, new Point(x, header.Y + (header.Height - images.ImageSize.Height) / 2));
                    x += images.ImageSize.Width + 4;
                }
                using (var font = new Font(Font, group == ActiveGroup ? FontStyle.Bold : FontStyle.Regular))
                {
                    TextRenderer.DrawText(e.Graphics, group.Caption, font, Rectangle.FromLTRB(x, header.Y, header.Right, header.Bottom), ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hit = CalcHitInfo(e.Location);
            if (hit.InGroupCaption)
                ActiveGroup = hit.Group;
        }
    }

    /// <summary>
    /// A group of a navigation bar; with the ControlContainer style it shows its control container.
    /// </summary>
    public class NavBarGroup : Component
    {
        private string _caption;
        private NavBarGroupControlContainer _controlContainer;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; NavBar?.Invalidate(); }
        }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return _controlContainer; }
            set { _controlContainer = value; NavBar?.GroupsChanged(); }
        }

        public NavBarGroupStyle GroupStyle { get; set; }

        public int SmallImageIndex { get; set; } = -1;

        public object Tag { get; set; }

        internal NavBarControl NavBar { get; set; }
    }

    /// <summary>
    /// The groups of a navigation bar, in their order.
    /// </summary>
    public class NavBarGroupCollection : NotifyingCollection<NavBarGroup>
    {
        private readonly NavBarControl _navBar;

        internal NavBarGroupCollection(NavBarControl navBar)
        {
            _navBar = navBar;
            Changed += (sender, e) => navBar.GroupsChanged();
        }

        /// <summary>
        /// Moves the group at an index to another index.
        /// </summary>
        public void Move(int fromIndex, int toIndex)
        {
            var group = this[fromIndex];
            RemoveAt(fromIndex);
            Insert(toIndex, group);
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            item.NavBar = _navBar;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// The container of the controls a group shows.
    /// </summary>
    public class NavBarGroupControlContainer : ContainerControl
    {
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; }
    }

    /// <summary>
    /// What is at a point of a navigation bar.
    /// </summary>
    public class NavBarHitInfo
    {
        internal NavBarHitInfo(Point hitPoint, NavBarGroup group, bool inGroupCaption)
        {
            HitPoint = hitPoint;
            Group = group;
            InGroupCaption = inGroupCaption;
        }

        public Point HitPoint { get; }

        public NavBarGroup Group { get; }

        public bool InGroup => Group != null;

        public bool InGroupCaption { get; }
    }

    /// <summary>
    /// A link of an item in a group (the stand-in's groups show containers, not items).
    /// </summary>
    public class NavBarItemLink
    {
    }

    public enum NavBarGroupStyle
    {
        Default,
        LargeIconsText,
        SmallIconsText,
        LargeIconsList,
        SmallIconsList,
        ControlContainer,
    }
}
