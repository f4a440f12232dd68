// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served): the settings of a check
// box editor and of a marquee progress bar.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor() => new CheckEdit().Attach(this);

        internal override string GetDisplayText(object value) => string.Empty;

        internal override DataGridViewColumn CreateGridColumn() => new DataGridViewCheckBoxColumn();

        /// <summary>
        /// Draws a check box, checked for a true value, in the middle of the cell.
        /// </summary>
        internal override void DrawCell(Graphics graphics, Rectangle bounds, object value, Font font, Color color, TextFormatFlags flags)
        {
            var box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(graphics, box, value is bool b && b ? ButtonState.Checked : ButtonState.Normal);
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        internal override BaseEdit CreateEditor() => new MarqueeProgressBarControl().Attach(this);
    }
}
