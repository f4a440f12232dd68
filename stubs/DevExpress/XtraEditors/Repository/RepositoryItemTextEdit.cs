// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served): the settings of the
// text editors: text, memo, button, spin and date editors.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char _passwordChar;

        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>
        /// The text shown when the value is null.
        /// </summary>
        public string NullText { get; set; }

        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public char PasswordChar
        {
            get { return _passwordChar; }
            set { _passwordChar = value; OnChanged(); }
        }

        public ToolTipController ToolTipController { get; set; }

        internal override BaseEdit CreateEditor() => new TextEdit().Attach(this);

        internal override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return NullText ?? string.Empty;
            if (!string.IsNullOrEmpty(Mask.EditMask) && value is IFormattable formattable)
                return formattable.ToString(Mask.EditMask, null);
            return value.ToString();
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars _scrollBars = ScrollBars.Vertical;

        public BorderStyles BorderStyle { get; set; }

        public ScrollBars ScrollBars
        {
            get { return _scrollBars; }
            set { _scrollBars = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor() => new MemoEdit().Attach(this);
    }

    /// <summary>
    /// The settings of an editor with buttons beside its text.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Watch(Buttons);
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor() => new ButtonEdit().Attach(this);
    }

    /// <summary>
    /// The settings of an editor that drops a list or a popup down.
    /// </summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormMinSize { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue;
        private decimal _maxValue = 100;
        private bool _isFloatValue = true;

        public decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; OnChanged(); }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; OnChanged(); }
        }

        public bool IsFloatValue
        {
            get { return _isFloatValue; }
            set { _isFloatValue = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor() => new SpinEdit().Attach(this);
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>
        /// The settings of the time part of the calendar.
        /// </summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        internal override BaseEdit CreateEditor() => new DateEdit().Attach(this);

        internal override string GetDisplayText(object value) =>
            value is DateTime date ? date.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask) : base.GetDisplayText(value);
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
