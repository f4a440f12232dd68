// Stand-in for DevExpress.XtraBars (DevExpress WinForms, not served): the commands of bars, ribbons and popup
// menus. Each link of an item shows as a WinForms tool strip item (a button, a menu item, a split button for a
// drop-down) that follows the item's caption, image, enabled state and visibility; a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// What holds bar items and gives them their images: a bar manager or a ribbon.
    /// </summary>
    internal interface IBarItemsOwner
    {
        object Images { get; }
    }

    /// <summary>
    /// A command; it shows as a tool strip item in each bar, ribbon group or popup menu that links it.
    /// </summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> _shown = new List<ToolStripItem>();
        private string _caption;
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private int _imageIndex = -1;
        private SuperToolTip _superTip;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }

        public int Id { get; set; }

        public Guid CategoryGuid { get; set; }

        public int LargeImageIndex { get; set; } = -1;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Update(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Update(); }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Update(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; Update(); }
        }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; Update(); }
        }

        internal IBarItemsOwner Owner { get; set; }

        /// <summary>
        /// Raises ItemClick, as a click on one of the item's links does.
        /// </summary>
        internal void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>
        /// A new tool strip item for a link of this item (a menu item when the link is in a menu).
        /// </summary>
        internal ToolStripItem CreateToolStripItem(bool inMenu)
        {
            var item = CreateToolStripItemCore(inMenu);
            item.Click += (sender, e) => PerformClick();
            _shown.Add(item);
            Update();
            return item;
        }

        internal virtual ToolStripItem CreateToolStripItemCore(bool inMenu) =>
            inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };

        private void Update()
        {
            var images = ImageCollection.ListOf(Owner?.Images);
            foreach (var item in _shown)
            {
                item.Text = Caption;
                item.Enabled = Enabled;
                item.Visible = Visibility != BarItemVisibility.Never;
                item.ToolTipText = SuperTip?.Text ?? Caption;
                item.Image = images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count ? images.Images[ImageIndex] : null;
            }
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        public BarItemPaintStyle PaintStyle { get; set; }
    }

    /// <summary>
    /// A button; with ButtonStyle DropDown and a popup menu as DropDownControl, its arrow drops the menu down.
    /// </summary>
    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonStyle ButtonStyle { get; set; }

        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateToolStripItemCore(bool inMenu)
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null)
                return base.CreateToolStripItemCore(inMenu);
            if (inMenu)
                return new ToolStripMenuItem { DropDown = DropDownControl.Menu };
            return new ToolStripSplitButton { DropDown = DropDownControl.Menu };
        }
    }

    /// <summary>
    /// A click on a bar item.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>
    /// A place of an item in a popup menu or ribbon group; a link that begins a group has a separator before it.
    /// </summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        internal bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : NotifyingCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        /// <summary>
        /// Puts a tool strip item for each link, with separators, in a tool strip.
        /// </summary>
        internal void ShowIn(ToolStripItemCollection items, bool inMenu)
        {
            foreach (var link in this)
            {
                if (link.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateToolStripItem(inMenu));
            }
        }
    }

    /// <summary>
    /// The items of a bar manager or ribbon.
    /// </summary>
    public class BarItems : NotifyingCollection<BarItem>
    {
        private readonly IBarItemsOwner _owner;

        internal BarItems(IBarItemsOwner owner)
        {
            _owner = owner;
        }

        public void AddRange(BarItem[] items) => base.AddRange(items);

        protected override void InsertItem(int index, BarItem item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// A category of bar items, as a designer groups them.
    /// </summary>
    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; }

        public Guid Guid { get; }
    }

    /// <summary>
    /// The base of popup menus.
    /// </summary>
    public class PopupMenuBase : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A popup menu of item links, shown as a WinForms context menu strip.
    /// </summary>
    public class PopupMenu : PopupMenuBase
    {
        private ContextMenuStrip _menu;

        public PopupMenu()
        {
            ItemLinks.Changed += (sender, e) => _menu = null;
        }

        public string Name { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }

        /// <summary>
        /// Shows the menu at a point of the screen.
        /// </summary>
        public void ShowPopup(System.Drawing.Point position) => Menu.Show(position);

        /// <summary>
        /// The menu strip of the links, made when first shown.
        /// </summary>
        internal ContextMenuStrip Menu
        {
            get
            {
                if (_menu == null)
                {
                    _menu = new ContextMenuStrip();
                    ItemLinks.ShowIn(_menu.Items, true);
                }
                return _menu;
            }
        }
    }

    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown,
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph,
    }

    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime,
    }
}
