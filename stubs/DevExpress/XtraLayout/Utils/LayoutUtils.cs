// Stand-in for DevExpress.XtraLayout.Utils (DevExpress WinForms, not served): whether a layout item is shown,
// and the padding inside a layout group.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime,
    }

    /// <summary>
    /// Space inside the edges of a layout group.
    /// </summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }
    }
}
