// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served): the settings' value types
// of the editors: border styles, kinds of editor buttons, text editing styles, lookup search modes.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003,
    }

    /// <summary>
    /// The kind of an editor button, which says what it shows.
    /// </summary>
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        SpinUp,
        SpinDown,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Delete,
        Search,
        Clear,
    }

    /// <summary>
    /// Whether the text box of an editor is shown and editable.
    /// </summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor,
    }

    public enum SearchMode
    {
        OnlyInPopup,
        AutoComplete,
        AutoFilter,
        AutoSearch,
    }
}
