// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): the small value types that settings take.
namespace DevExpress.Utils
{
    /// <summary>
    /// A setting that is on, off, or left to its default.
    /// </summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default,
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom,
    }

    /// <summary>
    /// Where a caption goes beside what it names.
    /// </summary>
    public enum Locations
    {
        Default,
        Top,
        Bottom,
        Left,
        Right,
    }

    /// <summary>
    /// Turns a <see cref="DefaultBoolean"/> into a bool, with the value a default stands for.
    /// </summary>
    internal static class DefaultBooleanExtensions
    {
        public static bool ToBoolean(this DefaultBoolean value, bool defaultValue) =>
            value == DefaultBoolean.Default ? defaultValue : value == DefaultBoolean.True;
    }
}
