// Stand-in for DevExpress.XtraBars (DevExpress WinForms, not served): the bar manager and its bars. Each bar is
// a WinForms tool strip of its item links, put in the dock control of its dock style (the form's top dock
// control, or its standalone dock control) when the manager's initialisation ends.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// The bars and items of a form; the bars are shown in its dock controls.
    /// </summary>
    public class BarManager : Component, ISupportInitialize, IBarItemsOwner
    {
        private int _initCount;

        public BarManager()
        {
            Items = new BarItems(this);
            Bars.Changed += (sender, e) => ShowBars();
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get; } = new Bars();

        public BarItems Items { get; }

        public BarDockControlCollection DockControls { get; } = new BarDockControlCollection();

        public Control Form { get; set; }

        public object Images { get; set; }

        public BarAndDockingController Controller { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0)
                _initCount--;
            ShowBars();
        }

        /// <summary>
        /// Puts each bar's tool strip in its dock control, and sizes the dock controls to their bars.
        /// </summary>
        private void ShowBars()
        {
            if (_initCount > 0)
                return;
            foreach (var bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                var dock = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl
                    : DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == (DockStyle)bar.DockStyle);
                dock?.Show(bar.Strip);
            }
        }
    }

    /// <summary>
    /// A tool bar of item links.
    /// </summary>
    public class Bar
    {
        private ToolStrip _strip;

        public string BarName { get; set; }

        public string Text { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public Point FloatLocation { get; set; }

        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarOptions OptionsBar { get; } = new BarOptions();

        /// <summary>
        /// The tool strip of the bar's links, made when the bar is first shown.
        /// </summary>
        internal ToolStrip Strip
        {
            get
            {
                if (_strip == null)
                {
                    _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, Text = Text };
                    foreach (var link in LinksPersistInfo)
                    {
                        if (link.BeginGroup && _strip.Items.Count > 0)
                            _strip.Items.Add(new ToolStripSeparator());
                        _strip.Items.Add(link.Item.CreateToolStripItem(false));
                    }
                }
                return _strip;
            }
        }
    }

    /// <summary>
    /// A link of an item in a bar, as the designer saves it.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }

    public class LinksInfo : NotifyingCollection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) => base.AddRange(links);
    }

    public class Bars : NotifyingCollection<Bar>
    {
        public void AddRange(Bar[] bars) => base.AddRange(bars);
    }

    /// <summary>
    /// A place at an edge of a form where bars are shown, one under the other; it is as high as its bars.
    /// </summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal void Show(ToolStrip strip)
        {
            if (strip.Parent != this)
            {
                Controls.Add(strip);
                strip.SendToBack();
            }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom || this is StandaloneBarDockControl)
                Height = Controls.Cast<Control>().Sum(c => c.Height);
        }
    }

    /// <summary>
    /// A dock control placed anywhere on a form, for bars docked Standalone.
    /// </summary>
    public class StandaloneBarDockControl : BarDockControl
    {
    }

    public class BarDockControlCollection : NotifyingCollection<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls) => base.AddRange(controls);
    }

    /// <summary>
    /// Settings shared by the bars of a manager: the size of their glyphs.
    /// </summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarAndDockingControllerPropertiesBar
    {
        public Size DefaultGlyphSize { get; set; }

        public Size DefaultLargeGlyphSize { get; set; }

        public bool ScaleIcons { get; set; }
    }

    /// <summary>
    /// What the user may do with a bar and how it is drawn.
    /// </summary>
    public class BarOptions
    {
        public bool AllowCollapse { get; set; }

        public bool AllowDelete { get; set; }

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowRename { get; set; }

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        public bool DrawBorder { get; set; } = true;

        public bool DrawDragBorder { get; set; } = true;

        public bool DrawSizeGrip { get; set; }

        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// Where a bar is docked; the edges have the values of the WinForms dock styles.
    /// </summary>
    public enum BarDockStyle
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4,
        Standalone = 6,
    }

    public enum BarCanDockStyle
    {
        All,
        Top,
        Bottom,
        Left,
        Right,
        Standalone,
        Floating,
    }
}
