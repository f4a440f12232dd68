// Stand-in for DevExpress.XtraBars.Navigation (DevExpress WinForms, not served): a frame that shows one of its
// pages at a time, and the office navigation bar whose page captions select the page a frame shows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// A page of a navigation frame: a panel with a caption.
    /// </summary>
    public class NavigationPageBase : Panel
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; (Parent as NavigationFrame)?.OnPagesChanged(); }
        }
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    public class NavigationPageCollection : NotifyingCollection<NavigationPageBase>
    {
        public void AddRange(NavigationPageBase[] pages) => base.AddRange(pages);
    }

    /// <summary>
    /// Shows its selected page, filling it; the others are hidden. The change is not animated.
    /// </summary>
    public class NavigationFrame : Control
    {
        private NavigationPageBase _selectedPage;

        public NavigationFrame()
        {
            Pages.Changed += (sender, e) =>
            {
                foreach (var page in Pages.Where(p => p.Parent != this))
                    Controls.Add(page);
                ShowPage(_selectedPage ?? Pages.FirstOrDefault());
            };
        }

        internal event EventHandler PagesChanged;

        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();

        public NavigationPageBase SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                if (value != _selectedPage)
                    ShowPage(value);
            }
        }

        public int SelectedPageIndex
        {
            get { return Pages.IndexOf(_selectedPage); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        public DefaultBoolean AllowTransitionAnimation { get; set; }

        public Transitions TransitionType { get; set; }

        internal void OnPagesChanged() => PagesChanged?.Invoke(this, EventArgs.Empty);

        private void ShowPage(NavigationPageBase page)
        {
            _selectedPage = page;
            foreach (var each in Pages)
            {
                each.Dock = DockStyle.Fill;
                each.Visible = each == page;
            }
            OnPagesChanged();
        }
    }

    /// <summary>
    /// A bar of the captions of a navigation frame's pages (its NavigationClient); a click shows that page.
    /// </summary>
    public class OfficeNavigationBar : Control, ISupportInitialize
    {
        private NavigationFrame _client;

        public OfficeNavigationBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public NavigationFrame NavigationClient
        {
            get { return _client; }
            set
            {
                if (_client != null)
                    _client.PagesChanged -= ClientChanged;
                _client = value;
                if (value != null)
                    value.PagesChanged += ClientChanged;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit() => Invalidate();

        private void ClientChanged(object sender, EventArgs e) => Invalidate();

        private Rectangle[] ItemBounds()
        {
            var pages = _client?.Pages.ToList();
            if (pages == null || pages.Count == 0)
                return new Rectangle[0];
            var bounds = new Rectangle[pages.Count];
            int x = 8;
            for (int i = 0; i < pages.Count; i++)
            {
                int width = TextRenderer.MeasureText(pages[i].Caption ?? string.Empty, Font).Width + 16;
                bounds[i] = new Rectangle(x, 0, width, ClientSize.Height);
                x += width;
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, ClientSize.Width, 0);
            var bounds = ItemBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                var page = _client.Pages[i];
                using (var font = new Font(Font, page == _client.SelectedPage ? FontStyle.Bold : FontStyle.Regular))
                    TextRenderer.DrawText(e.Graphics, page.Caption, font, bounds[i], ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = Array.FindIndex(ItemBounds(), b => b.Contains(e.Location));
            if (index >= 0)
                _client.SelectedPageIndex = index;
        }
    }
}
