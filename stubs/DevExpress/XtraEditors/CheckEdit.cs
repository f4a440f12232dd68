// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the choice editors: CheckEdit over a
// WinForms CheckBox, RadioGroup of radio buttons, and the marquee progress bar.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A check box; its value is a bool, its text the caption of its settings.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };

        public CheckEdit()
        {
            _box.CheckedChanged += (sender, e) => Checked = _box.Checked;
            Controls.Add(_box);
            EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            get { return EditValue is bool b && b; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption ?? string.Empty; }
            set { Properties.Caption = value; }
        }

        protected override Size DefaultSize => new Size(75, 19);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override void ShowEditValue()
        {
            if (_box != null)
                _box.Checked = Checked;
        }

        protected override void ApplyProperties()
        {
            if (_box == null)
                return;
            _box.Text = Properties.Caption;
            _box.AutoCheck = !Properties.ReadOnly;
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            RaiseBindable(CheckedChanged, e);
        }
    }

    /// <summary>
    /// Radio buttons for <see cref="RepositoryItemRadioGroup.Items"/>; the value is the chosen item's value. The
    /// buttons stand in a column when the group is tall enough, else in a row.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private bool _showing;

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get { return Properties.Items.ToList().FindIndex(i => Equals(i.Value, EditValue)); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        protected override void ApplyProperties()
        {
            Controls.Clear();
            foreach (var item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, AutoSize = false };
                button.CheckedChanged += (sender, e) =>
                {
                    if (button.Checked && !_showing)
                        EditValue = item.Value;
                };
                Controls.Add(button);
            }
            PerformLayout();
        }

        protected override void ShowEditValue()
        {
            _showing = true;
            int index = SelectedIndex;
            for (int i = 0; i < Controls.Count; i++)
                ((RadioButton)Controls[i]).Checked = i == index;
            _showing = false;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            SelectedIndexChanged?.Invoke(this, e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int count = Controls.Count;
            if (count == 0)
                return;
            int rowHeight = Font.Height + 8;
            bool column = ClientSize.Height >= count * rowHeight;
            for (int i = 0; i < count; i++)
            {
                Controls[i].Bounds = column
                    ? new Rectangle(2, i * rowHeight, ClientSize.Width - 4, rowHeight)
                    : new Rectangle(2 + i * (ClientSize.Width - 4) / count, 0, (ClientSize.Width - 4) / count, ClientSize.Height);
            }
        }
    }

    /// <summary>
    /// A progress bar that shows work going on, without an amount.
    /// </summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl()
        {
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill });
        }

        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        protected override Size DefaultSize => new Size(100, 18);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
    }
}
