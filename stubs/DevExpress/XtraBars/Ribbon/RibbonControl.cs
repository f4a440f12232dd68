// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms, not served): the ribbon, shown as WinForms tab
// pages (one per ribbon page) each holding a tool strip of its groups' item links, groups apart by separators.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// A ribbon: pages of groups of item links; it docks at the top of its parent.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, IBarItemsOwner
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private int _initCount;

        public RibbonControl()
        {
            Items = new BarItems(this);
            Dock = DockStyle.Top;
            Controls.Add(_tabs);
            Pages.Changed += (sender, e) => ShowPages();
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();

        public BarItems Items { get; }

        public RibbonBarManagerCategoryCollection Categories { get; } = new RibbonBarManagerCategoryCollection();

        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        /// <summary>
        /// The item that collapses the ribbon; the stand-in's ribbon does not collapse.
        /// </summary>
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();

        public object Images { get; set; }

        public object LargeImages { get; set; }

        public int MaxItemId { get; set; }

        public bool AllowMinimizeRibbon { get; set; }

        public bool AllowTrimPageText { get; set; }

        public bool ShowToolbarCustomizeItem { get; set; }

        public RibbonControlColorScheme ColorScheme { get; set; }

        public RibbonControlStyle RibbonStyle { get; set; }

        public DefaultBoolean DrawGroupCaptions { get; set; }

        public DefaultBoolean ShowApplicationButton { get; set; }

        public DefaultBoolean ShowExpandCollapseButton { get; set; }

        public DefaultBoolean ShowFullScreenButton { get; set; }

        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }

        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        protected override Size DefaultSize => new Size(400, 80);

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0)
                _initCount--;
            ShowPages();
        }

        private void ShowPages()
        {
            if (_initCount > 0)
                return;
            _tabs.TabPages.Clear();
            foreach (var page in Pages)
            {
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
                foreach (var group in page.Groups)
                {
                    if (strip.Items.Count > 0)
                        strip.Items.Add(new ToolStripSeparator());
                    group.ItemLinks.ShowIn(strip.Items, false);
                }
                var tab = new TabPage(page.Text);
                tab.Controls.Add(strip);
                _tabs.TabPages.Add(tab);
            }
        }
    }

    /// <summary>
    /// A page of a ribbon: its groups, under its Text as tab.
    /// </summary>
    public class RibbonPage : Component
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    /// <summary>
    /// A group of item links in a ribbon page.
    /// </summary>
    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageCollection : NotifyingCollection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages) => base.AddRange(pages);
    }

    public class RibbonPageGroupCollection : NotifyingCollection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups) => base.AddRange(groups);
    }

    public class RibbonBarManagerCategoryCollection : NotifyingCollection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories) => base.AddRange(categories);
    }

    /// <summary>
    /// The quick access toolbar of a ribbon; the stand-in's ribbon has none.
    /// </summary>
    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public enum RibbonControlColorScheme
    {
        Default,
        Blue,
        Yellow,
        Green,
        Orange,
        Purple,
        Red,
        DarkBlue,
    }

    public enum RibbonControlStyle
    {
        Default,
        Office2007,
        Office2010,
        Office2013,
        MacOffice,
        OfficeUniversal,
        TabletOffice,
        Office2019,
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Default,
        Above,
        Below,
        Hidden,
    }

    public enum ShowPageHeadersMode
    {
        Default,
        Show,
        Hide,
        ShowOnMultiplePages,
    }
}
