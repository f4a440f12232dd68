// Stand-in for DevExpress.Utils.Drawing (DevExpress WinForms, not served): the state in which an element
// (a check box of a tree list node, ...) is drawn, which a custom-draw handler may change.
namespace DevExpress.Utils.Drawing
{
    public enum ObjectState
    {
        Normal,
        Hot,
        Pressed,
        Disabled,
        Selected,
    }

    /// <summary>
    /// What is known about an element while it is drawn.
    /// </summary>
    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }
}
