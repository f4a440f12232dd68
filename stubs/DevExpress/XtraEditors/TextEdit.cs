// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the text editors: TextEdit and
// MemoEdit over a WinForms TextBox, ButtonEdit with its buttons beside the text, and the base of the editors
// that drop something down.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text box editor; its <see cref="Text"/> is the shown text of its value. Derived editors show their value
    /// in another WinForms control (<see cref="CreateEditor"/>) and read it back with <see cref="SetValueFromEditor"/>.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private bool _showing;

        public TextEdit()
        {
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Controls.Add(Editor);
            Editor.TextChanged += (sender, e) =>
            {
                if (ParsesText)
                    SetValueFromEditor(ParseText(Editor.Text));
                OnTextChanged(e);
            };
            // Keys typed in the editor control are the editor's own: its handlers' Handled and SuppressKeyPress take effect.
            Editor.KeyDown += (sender, e) => OnKeyDown(e);
            Editor.KeyPress += (sender, e) => OnKeyPress(e);
            Editor.KeyUp += (sender, e) => OnKeyUp(e);
            PropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string Text
        {
            get { return Editor?.Text ?? string.Empty; }
            set { EditValue = ParseText(value); }
        }

        /// <summary>
        /// The WinForms control that shows and edits the value.
        /// </summary>
        internal Control Editor { get; }

        /// <summary>
        /// Whether text typed in the editor control is the value (through <see cref="ParseText"/>).
        /// </summary>
        internal virtual bool ParsesText => true;

        protected override Size DefaultSize => new Size(100, 20);

        public void SelectAll() => (Editor as TextBoxBase)?.SelectAll();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        internal virtual Control CreateEditor() => new TextBox();

        /// <summary>
        /// The value that a text stands for.
        /// </summary>
        internal virtual object ParseText(string text) => text;

        /// <summary>
        /// Takes a value the user gave in the editor control (not one the editor is showing).
        /// </summary>
        internal void SetValueFromEditor(object value)
        {
            if (!_showing)
                EditValue = value;
        }

        protected override void ShowEditValue()
        {
            if (Editor == null)
                return;
            _showing = true;
            try
            {
                ShowValue(EditValue);
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>
        /// Shows a value in the editor control.
        /// </summary>
        internal virtual void ShowValue(object value)
        {
            var text = Properties.GetDisplayText(value);
            if (Editor.Text != text)
                Editor.Text = text;
        }

        protected override void ApplyProperties()
        {
            if (Editor is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly || (Properties as RepositoryItemButtonEdit)?.TextEditStyle > TextEditStyles.Standard;
                box.PasswordChar = Properties.PasswordChar;
                box.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        protected override void OnBorderStyleChanged() => ApplyProperties();

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor.Focus();
        }
    }

    /// <summary>
    /// A text editor of several lines.
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override Size DefaultSize => new Size(100, 96);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        internal override Control CreateEditor() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor is TextBox box)
                box.ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>
    /// A text editor with buttons beside its text; a click on one raises <see cref="ButtonPressed"/> and
    /// <see cref="ButtonClick"/>.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonPressed;

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        /// <summary>
        /// Whether the editor control drops its own list down (then a Combo button is not shown beside it).
        /// </summary>
        internal virtual bool HasOwnDropDown => false;

        /// <summary>
        /// Whether a button of the settings is shown beside the editor control.
        /// </summary>
        internal virtual bool ShowsButton(EditorButton button) => button.Visible && !(button.Kind == ButtonPredefines.Combo && HasOwnDropDown);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        /// <summary>
        /// Tells a click on a button, as the user's click does.
        /// </summary>
        internal void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            if (button.Kind == ButtonPredefines.Combo)
                ShowPopup();
        }

        /// <summary>
        /// Drops the popup down, on a click of a Combo button.
        /// </summary>
        internal virtual void ShowPopup()
        {
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor == null)
                return;
            foreach (var old in Controls.OfType<Button>().ToList())
            {
                Controls.Remove(old);
                old.Dispose();
            }
            foreach (var button in Properties.Buttons.Where(ShowsButton))
            {
                var control = new Button { Text = button.Glyph, Dock = DockStyle.Right, Width = 22, TabStop = false };
                control.Click += (sender, e) => PerformClick(button);
                Controls.Add(control);
            }
        }
    }

    /// <summary>
    /// The base of the editors that drop a list or a popup down.
    /// </summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
    }
}
