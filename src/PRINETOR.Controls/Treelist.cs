using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace PRINETOR.Controls
{
    /// <summary>
    /// A tree list that tells the user when it has no records, and whose check boxes may be kept from checking
    /// every node at once.
    /// </summary>
    public partial class Treelist : TreeList
    {
        #region Member Variables

        private string _emptyRecordsetText;

        #endregion

        #region Properties

        /// <summary>
        /// Whether the user may check or uncheck all nodes at once.
        /// </summary>
        public bool AllowCheckAll { get; set; } = true;

        /// <summary>
        /// The text shown in the middle of the list while it has no nodes.
        /// </summary>
        public string EmptyRecordsetText
        {
            get { return _emptyRecordsetText; }
            set
            {
                _emptyRecordsetText = value;
                Invalidate();
            }
        }

        #endregion

        #region Protected Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(EmptyRecordsetText) && !Nodes.Any())
            {
                TextRenderer.DrawText(e.Graphics, EmptyRecordsetText, Font, ClientRectangle, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        #endregion
    }
}
