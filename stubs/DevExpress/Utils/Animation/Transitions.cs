// Stand-in for DevExpress.Utils.Animation (DevExpress WinForms, not served): the kinds of animation shown when
// a control changes what it shows; the stand-ins change at once.
namespace DevExpress.Utils.Animation
{
    public enum Transitions
    {
        Fade,
        Dissolve,
        SlideFade,
        Push,
    }
}
