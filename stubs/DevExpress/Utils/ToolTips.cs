// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): tool tips: a super tool tip of title and
// text items, shown as a WinForms tool tip, and the controller that shows tool tips for repository items.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// A tool tip made of items (a title, lines of text).
    /// </summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        /// <summary>
        /// The tool tip as plain text, one line per item.
        /// </summary>
        internal string Text => string.Join("\n", Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
    }

    /// <summary>
    /// Shows tool tips for the controls it is given to; a WinForms tool tip does the showing.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        internal void SetToolTip(Control control, string text) => _toolTip.SetToolTip(control, text);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
