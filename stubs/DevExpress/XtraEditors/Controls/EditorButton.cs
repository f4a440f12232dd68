// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served): the buttons of a button
// editor and the arguments of a click on one.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>
    /// A button beside an editor's text; its kind says what it shows.
    /// </summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// What the button shows: its caption, else a sign for its kind.
        /// </summary>
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                    return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear:
                        return "x";
                    case ButtonPredefines.Plus:
                        return "+";
                    case ButtonPredefines.Minus:
                        return "-";
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.Down:
                        return "v";
                    case ButtonPredefines.OK:
                        return "OK";
                    default:
                        return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
    }

    /// <summary>
    /// A click on an editor button.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }
}
