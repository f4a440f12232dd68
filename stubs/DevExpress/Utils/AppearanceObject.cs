// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): the look settings that designers set on
// controls and repository items, applied to a WinForms control's colours and font, and to text it draws.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours, font and text layout of a control or an element of it; <see cref="Options"/> says which are used.
    /// </summary>
    public class AppearanceObject
    {
        private Font _font;

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set { _font = value; }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>
        /// How text drawn with this appearance is placed: by <see cref="TextOptions"/> when they are used.
        /// </summary>
        internal TextFormatFlags TextFlags(TextFormatFlags defaults)
        {
            if (!Options.UseTextOptions)
                return defaults;
            var flags = TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis;
            if (TextOptions.HAlignment == HorzAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (TextOptions.HAlignment == HorzAlignment.Far)
                flags |= TextFormatFlags.Right;
            if (TextOptions.VAlignment != VertAlignment.Top)
                flags |= TextFormatFlags.VerticalCenter;
            return flags;
        }

        /// <summary>
        /// Gives the control the colours and font this appearance uses.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (Options.UseBackColor)
                control.BackColor = BackColor;
            if (!ForeColor.IsEmpty)
                control.ForeColor = ForeColor;
            if (Options.UseFont)
                control.Font = Font;
        }
    }

    /// <summary>
    /// Which settings of an <see cref="AppearanceObject"/> are used.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// The alignment and wrapping of text.
    /// </summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom,
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap,
    }
}
