// Stand-in for DevExpress.XtraLayout (DevExpress WinForms, not served): the layout control, a WinForms
// container that places the controls of its items by the layout of its root group: each item where the
// designer put it, the items at the right and bottom edges stretched to the control's size, the space of
// hidden items given to the items below; it draws the captions, group frames and tab headers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Places the controls of the items of <see cref="Root"/> and draws their captions. The designer's sizes are
    /// scaled as the form (or user control) it is on scales its controls: by its current to designed font size,
    /// as they stand when the designer's initialisation of the layout ends (the form has not scaled yet).
    /// </summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        private const int ItemPadding = 2;
        private readonly HashSet<Control> _hiddenByLayout = new HashSet<Control>();
        private readonly HashSet<Control> _disabledByLayout = new HashSet<Control>();
        private readonly List<Caption> _captions = new List<Caption>();
        private LayoutControlGroup _root;
        private int _updateCount;
        private bool _useLocalBindingContext;
        private SizeF? _scale;
        private int _captionWidth;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set
            {
                _root = value;
                if (value != null)
                    Adopt(value);
            }
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();

        /// <summary>
        /// Whether the controls bind through a binding context of their own, not the form's.
        /// </summary>
        public bool UseLocalBindingContext
        {
            get { return _useLocalBindingContext; }
            set
            {
                _useLocalBindingContext = value;
                if (value)
                    BindingContext = new BindingContext();
            }
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                LayoutChanged();
        }

        public void BeginInit() => BeginUpdate();

        public void EndInit()
        {
            _scale = _scale ?? DesignScale;
            EndUpdate();
        }

        /// <summary>
        /// Takes a saved layout: each saved item (an element with a Name property) gives the item of that name its
        /// Location, Size, Visibility, Text and TextVisible.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var items = AllItems(Root).Where(i => i.Name != null).ToDictionary(i => i.Name);
            BeginUpdate();
            foreach (var saved in XDocument.Load(stream).Descendants())
            {
                var properties = saved.Elements().Where(e => e.Attribute("name") != null).ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
                if (!properties.TryGetValue("Name", out var name) || !items.TryGetValue(name, out var item))
                    continue;
                if (properties.TryGetValue("Location", out var location))
                    item.Location = (Point)new PointConverter().ConvertFromInvariantString(location);
                if (properties.TryGetValue("Size", out var size))
                    item.Size = (Size)new SizeConverter().ConvertFromInvariantString(size);
                if (properties.TryGetValue("Visibility", out var visibility))
                    item.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), visibility);
                if (properties.TryGetValue("Text", out var text))
                    item.Text = text;
                if (properties.TryGetValue("TextVisible", out var textVisible))
                    item.TextVisible = bool.Parse(textVisible);
            }
            EndUpdate();
        }

        /// <summary>
        /// Makes an item and the items in it belong to this control.
        /// </summary>
        internal void Adopt(BaseLayoutItem item)
        {
            item.Owner = this;
            foreach (var child in item.Children)
                Adopt(child);
            LayoutChanged();
        }

        internal void LayoutChanged()
        {
            if (_updateCount > 0)
                return;
            PerformLayout();
            Invalidate();
        }

        private static IEnumerable<BaseLayoutItem> AllItems(BaseLayoutItem item) =>
            item == null ? Enumerable.Empty<BaseLayoutItem>() : new[] { item }.Concat(item.Children.SelectMany(AllItems));

        /// <summary>
        /// The factor by which the container that was designed with the layout scales it (1 when none does).
        /// </summary>
        private SizeF DesignScale
        {
            get
            {
                for (var parent = Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is ContainerControl container && container.AutoScaleMode == AutoScaleMode.Font && container.AutoScaleDimensions.Width > 0)
                    {
                        var current = container.CurrentAutoScaleDimensions;
                        return new SizeF(current.Width / container.AutoScaleDimensions.Width, current.Height / container.AutoScaleDimensions.Height);
                    }
                }
                return new SizeF(1, 1);
            }
        }

        private Rectangle Scaled(Point location, Size size)
        {
            var scale = _scale ?? DesignScale;
            return Rectangle.FromLTRB((int)(location.X * scale.Width), (int)(location.Y * scale.Height),
                (int)((location.X + size.Width) * scale.Width), (int)((location.Y + size.Height) * scale.Height));
        }

        private int CaptionHeight => Font.Height + 6;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_root == null || _updateCount > 0)
                return;
            _captions.Clear();
            Place(_root, ClientRectangle, true, true);
        }

        private void Place(BaseLayoutItem item, Rectangle bounds, bool shown, bool enabled)
        {
            item.Bounds = bounds;
            if (item is LayoutControlItem controlItem)
                PlaceControl(controlItem, bounds, shown, enabled);
            else if (item is TabbedGroup tabbed)
                PlaceTabs(tabbed, bounds, shown, enabled);
            else if (item is LayoutGroup group)
            {
                bool framed = group.GroupBordersVisible && group != _root;
                if (shown && framed)
                    _captions.Add(new Caption(group, bounds, group.Caption, Caption.Kind.Frame));
                PlaceItems(group, bounds, framed, shown, enabled && group.Enabled);
            }
        }

        /// <summary>
        /// Places a group's items inside its bounds, less the group's margins (as the designer left them around
        /// the items). Items at the right or bottom edge take the width or height the group has more (or less) than
        /// the designer gave it; a band of rows in which no item is shown is left out.
        /// </summary>
        private void PlaceItems(LayoutGroup group, Rectangle bounds, bool framed, bool shown, bool enabled)
        {
            group.Bounds = bounds;
            var items = group.Items.ToList();
            if (items.Count == 0)
                return;
            var design = items.ToDictionary(i => i, i => Scaled(i.Location, i.Size));
            int width = design.Values.Max(r => r.Right);
            int height = design.Values.Max(r => r.Bottom);
            var size = Scaled(Point.Empty, group.Size).Size;
            int side = Math.Max(0, (size.Width - width) / 2);
            int spare = Math.Max(0, size.Height - height);
            int top = framed ? Math.Max(CaptionHeight, spare - side) : spare / 2;
            var content = Rectangle.FromLTRB(bounds.Left + side, bounds.Top + top, bounds.Right - side, bounds.Bottom - Math.Max(0, spare - top));
            var edges = design.Values.SelectMany(r => new[] { r.Top, r.Bottom }).Distinct().OrderBy(y => y).ToList();
            var collapsed = new List<Point>();
            for (int i = 0; i < edges.Count - 1; i++)
            {
                int from = edges[i], to = edges[i + 1];
                if (!items.Any(item => item.IsShown && design[item].Top < to && design[item].Bottom > from))
                    collapsed.Add(new Point(from, to));
            }
            Func<int, int> map = y => y - collapsed.Where(band => band.Y <= y).Sum(band => band.Y - band.X);
            var captioned = items.OfType<LayoutControlItem>().Where(i => i.TextVisible && !(i is EmptySpaceItem) && i.TextLocation != Locations.Top && !string.IsNullOrEmpty(i.Caption));
            int captionWidth = captioned.Select(CaptionWidth).DefaultIfEmpty(0).Max();
            int shownHeight = map(height);
            foreach (var item in items)
            {
                var r = design[item];
                int right = r.Right >= width ? r.Right + content.Width - width : r.Right;
                int bottom = map(r.Bottom) >= shownHeight ? map(r.Bottom) + content.Height - shownHeight : map(r.Bottom);
                var placed = Rectangle.FromLTRB(content.X + r.Left, content.Y + map(r.Top), content.X + Math.Max(r.Left, right), content.Y + Math.Max(map(r.Top), bottom));
                _captionWidth = captionWidth;
                Place(item, placed, shown && item.IsShown, enabled);
            }
        }

        private void PlaceTabs(TabbedGroup tabbed, Rectangle bounds, bool shown, bool enabled)
        {
            int header = tabbed.ShowTabHeader == DefaultBoolean.False ? 0 : CaptionHeight;
            int x = bounds.X;
            for (int i = 0; i < tabbed.TabPages.Count; i++)
            {
                var page = tabbed.TabPages[i];
                if (shown && header > 0 && page.IsShown)
                {
                    int width = TextRenderer.MeasureText(page.Caption ?? string.Empty, Font).Width + 16;
                    _captions.Add(new Caption(page, new Rectangle(x, bounds.Y, width, header), page.Caption,
                        i == tabbed.SelectedTabPageIndex ? Caption.Kind.SelectedTab : Caption.Kind.Tab) { Tabbed = tabbed, Index = i });
                    x += width;
                }
                var area = Rectangle.FromLTRB(bounds.X + ItemPadding, bounds.Y + header + ItemPadding, bounds.Right - ItemPadding, bounds.Bottom - ItemPadding);
                PlaceItems(page, area, false, shown && page.IsShown && i == tabbed.SelectedTabPageIndex, enabled && page.Enabled);
            }
            if (shown)
                _captions.Add(new Caption(tabbed, Rectangle.FromLTRB(bounds.X, bounds.Y + header, bounds.Right, bounds.Bottom), null, Caption.Kind.Frame));
        }

        /// <summary>
        /// Places an item's control in its bounds, after its caption (to the left, or above for TextLocation Top).
        /// </summary>
        private void PlaceControl(LayoutControlItem item, Rectangle bounds, bool shown, bool enabled)
        {
            int captionWidth = _captionWidth;
            var control = item.Control;
            var inner = Rectangle.Inflate(bounds, -ItemPadding, -ItemPadding);
            bool caption = item.TextVisible && !string.IsNullOrEmpty(item.Caption) && (item is SimpleLabelItem || !(item is EmptySpaceItem));
            if (shown && caption)
            {
                var textSize = Scaled(Point.Empty, item.TextSize).Size;
                var font = item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;
                Rectangle text;
                if (item is SimpleLabelItem)
                    text = inner;
                else if (item.TextLocation == Locations.Top)
                {
                    text = new Rectangle(inner.X, inner.Y, inner.Width, textSize.Height > 0 ? textSize.Height : font.Height + 2);
                    inner = Rectangle.FromLTRB(inner.X, text.Bottom + item.TextToControlDistance, inner.Right, inner.Bottom);
                }
                else
                {
                    int width = item.TextAlignMode == TextAlignModeItem.CustomSize ? textSize.Width
                        : item.TextAlignMode == TextAlignModeItem.AutoSize || (item.Owner == this && ParentGroupAutoSizes(item)) ? CaptionWidth(item) : captionWidth;
                    text = new Rectangle(inner.X, inner.Y, width, Math.Min(inner.Height, font.Height + 8));
                    inner = Rectangle.FromLTRB(Math.Min(inner.Right, text.Right + item.TextToControlDistance), inner.Y, inner.Right, inner.Bottom);
                }
                _captions.Add(new Caption(item, text, item.Caption, Caption.Kind.Text) { Font = font });
            }
            if (control == null)
                return;
            if (!shown)
            {
                if (control.Visible)
                {
                    control.Visible = false;
                    _hiddenByLayout.Add(control);
                }
                return;
            }
            if (control.Parent == null)
                Controls.Add(control);
            if (control is CheckEdit || (control is TextEdit && !(control is MemoEdit)))
                inner.Height = Math.Min(inner.Height, Math.Max(control.Font.Height + 8, control.MinimumSize.Height));
            control.Bounds = inner;
            if (_hiddenByLayout.Remove(control))
                control.Visible = true;
            if (!enabled && control.Enabled)
            {
                control.Enabled = false;
                _disabledByLayout.Add(control);
            }
            else if (enabled && _disabledByLayout.Remove(control))
                control.Enabled = true;
        }

        /// <summary>
        /// The width of an item's caption as its text measures.
        /// </summary>
        private int CaptionWidth(LayoutControlItem item) =>
            TextRenderer.MeasureText(item.Caption, item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font).Width;

        private bool ParentGroupAutoSizes(LayoutControlItem item) =>
            AllItems(Root).OfType<LayoutGroup>().FirstOrDefault(g => g.Items.Contains(item))?.OptionsItemText.TextAlignMode == TextAlignModeGroup.AutoSize;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var caption in _captions)
            {
                var r = caption.Bounds;
                switch (caption.Type)
                {
                    case Caption.Kind.Frame:
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        if (!string.IsNullOrEmpty(caption.Text))
                        {
                            var head = new Rectangle(r.X, r.Y, r.Width, CaptionHeight);
                            e.Graphics.FillRectangle(SystemBrushes.Control, Rectangle.Inflate(head, -1, -1));
                            TextRenderer.DrawText(e.Graphics, caption.Text, Font, Rectangle.Inflate(head, -4, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        }
                        break;
                    case Caption.Kind.Tab:
                    case Caption.Kind.SelectedTab:
                        e.Graphics.FillRectangle(caption.Type == Caption.Kind.SelectedTab ? SystemBrushes.Window : SystemBrushes.Control, r);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                        TextRenderer.DrawText(e.Graphics, caption.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        break;
                    default:
                        var appearance = caption.Item.AppearanceItemCaption;
                        TextRenderer.DrawText(e.Graphics, caption.Text, caption.Font, r, ForeColor,
                            appearance.TextFlags(TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis) | TextFormatFlags.NoPrefix);
                        break;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var tab = _captions.FirstOrDefault(c => c.Tabbed != null && c.Bounds.Contains(e.Location));
            if (tab != null)
                tab.Tabbed.SelectedTabPageIndex = tab.Index;
        }

        /// <summary>
        /// Something the control draws for an item: its caption, a group's frame, a tab header.
        /// </summary>
        private class Caption
        {
            public Caption(BaseLayoutItem item, Rectangle bounds, string text, Kind type)
            {
                Item = item;
                Bounds = bounds;
                Text = text;
                Type = type;
            }

            public enum Kind
            {
                Text,
                Frame,
                Tab,
                SelectedTab,
            }

            public BaseLayoutItem Item { get; }

            public Rectangle Bounds { get; }

            public string Text { get; }

            public Kind Type { get; }

            public Font Font { get; set; }

            public TabbedGroup Tabbed { get; set; }

            public int Index { get; set; }
        }
    }
}
