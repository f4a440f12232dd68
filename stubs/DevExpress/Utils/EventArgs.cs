// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): the arguments of a click on a link in a
// control's text, and mouse arguments that a handler may mark handled.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>
    /// A click on a link of a text: the link's target.
    /// </summary>
    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link)
        {
            Link = link;
        }

        public string Link { get; }
    }

    /// <summary>
    /// Mouse arguments that a handler can mark as handled.
    /// </summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }

        /// <summary>
        /// The given arguments as DXMouseEventArgs (themselves when they already are).
        /// </summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) =>
            e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }
}
