// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the label, the button and the
// containers (panel, group with caption, splitter).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A label over a WinForms LinkLabel. With <see cref="AllowHtmlString"/>, tags are not shown and the text of
    /// an &lt;href=target&gt;...&lt;/href&gt; tag is a link whose click raises <see cref="HyperlinkClick"/>.
    /// </summary>
    public class LabelControl : BaseStyleControl
    {
        private static readonly Regex HtmlTag = new Regex("<(/?)([a-zA-Z]+)(?:=([^>]*))?>");
        private readonly LinkLabel _label = new LinkLabel { Dock = DockStyle.Fill, AutoSize = false };
        private bool _allowHtmlString;

        public LabelControl()
        {
            _label.LinkClicked += (sender, e) =>
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs((string)e.Link.LinkData));
            Controls.Add(_label);
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        public bool AllowHtmlString
        {
            get { return _allowHtmlString; }
            set { _allowHtmlString = value; ShowText(); }
        }

        protected override Size DefaultSize => new Size(63, 13);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ShowText();
        }

        private void ShowText()
        {
            _label.Links.Clear();
            if (!AllowHtmlString)
            {
                _label.Text = Text;
                return;
            }
            var shown = new System.Text.StringBuilder();
            int linkStart = -1;
            string target = null;
            int last = 0;
            var links = new System.Collections.Generic.List<Tuple<int, int, string>>();
            foreach (Match tag in HtmlTag.Matches(Text))
            {
                shown.Append(Text, last, tag.Index - last);
                last = tag.Index + tag.Length;
                if (!string.Equals(tag.Groups[2].Value, "href", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (tag.Groups[1].Value.Length == 0)
                {
                    linkStart = shown.Length;
                    target = tag.Groups[3].Value;
                }
                else if (linkStart >= 0)
                {
                    links.Add(Tuple.Create(linkStart, shown.Length - linkStart, target));
                    linkStart = -1;
                }
            }
            shown.Append(Text, last, Text.Length - last);
            _label.Text = shown.ToString();
            foreach (var link in links)
                _label.Links.Add(link.Item1, link.Item2, link.Item3);
        }
    }

    /// <summary>
    /// A push button, drawn with its <see cref="Appearance"/>.
    /// </summary>
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }

        /// <summary>
        /// Scales the margin with the button, as WinForms on .NET does (Mono keeps the designer's margin, which
        /// leaves a button docked in a scaled-down row no room for its text).
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            Margin = new Padding((int)Math.Round(Margin.Left * factor.Width), (int)Math.Round(Margin.Top * factor.Height),
                (int)Math.Round(Margin.Right * factor.Width), (int)Math.Round(Margin.Bottom * factor.Height));
        }
    }

    /// <summary>
    /// A panel; its border is drawn unless <see cref="BorderStyle"/> is NoBorder.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout();
    }

    /// <summary>
    /// A panel with its Text as caption above its contents (unless <see cref="ShowCaption"/> is off).
    /// </summary>
    public class GroupControl : PanelControl
    {
        private bool _showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool ShowCaption
        {
            get { return _showCaption; }
            set { _showCaption = value; PerformLayout(); Invalidate(); }
        }

        private int CaptionHeight => ShowCaption ? Font.Height + 6 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var bounds = base.DisplayRectangle;
                return new Rectangle(bounds.X, bounds.Y + CaptionHeight, bounds.Width, Math.Max(0, bounds.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption)
                return;
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, caption);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, caption.Bottom - 1, caption.Right, caption.Bottom - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(caption, -4, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// A splitter that resizes the docked control before it.
    /// </summary>
    public class SplitterControl : Splitter
    {
    }
}
