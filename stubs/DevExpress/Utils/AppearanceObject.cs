// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): the look settings that designers set on
// controls and repository items, applied to a WinForms control's colours and font.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours and font of a control or an element of it; <see cref="Options"/> says which of them are used.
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
    }
}
