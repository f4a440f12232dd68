// Stand-in for DevExpress.XtraWizard.Internal (DevExpress WinForms, not served): the page transition of a
// wizard: a picture of the page area covers it while the page changes, then wipes away to show the new page.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard.Internal
{
    /// <summary>
    /// Covers an area of a shown wizard (given in screen coordinates) with a picture of it from
    /// <see cref="BeginTransition"/> to <see cref="EndTransition"/>, which then wipes the cover away, right to
    /// left, over the given interval in milliseconds. The colour fills the cover where the picture does not.
    /// </summary>
    public class TransitionHelper
    {
        private readonly WizardControl _wizard;
        private readonly Color _color;
        private readonly Rectangle _screenBounds;
        private readonly int _interval;
        private Panel _cover;

        public TransitionHelper(WizardControl wizard, Color color, Rectangle screenBounds, int interval)
        {
            _wizard = wizard;
            _color = color;
            _screenBounds = screenBounds;
            _interval = interval;
        }

        public void BeginTransition()
        {
            if (_cover != null || !_wizard.Visible || _screenBounds.Width <= 0 || _screenBounds.Height <= 0)
                return;
            var picture = new Bitmap(_screenBounds.Width, _screenBounds.Height);
            using (var graphics = Graphics.FromImage(picture))
                graphics.CopyFromScreen(_screenBounds.Location, Point.Empty, _screenBounds.Size);
            _cover = new Panel
            {
                Bounds = _wizard.RectangleToClient(_screenBounds),
                BackColor = _color,
                BackgroundImage = picture,
                BackgroundImageLayout = ImageLayout.None,
            };
            _wizard.Controls.Add(_cover);
            _cover.BringToFront();
        }

        public void EndTransition()
        {
            var cover = _cover;
            _cover = null;
            if (cover == null)
                return;
            var clock = Stopwatch.StartNew();
            var timer = new Timer { Interval = 15 };
            timer.Tick += (sender, e) =>
            {
                double left = 1 - clock.ElapsedMilliseconds / (double)Math.Max(1, _interval);
                if (left > 0 && !cover.IsDisposed)
                {
                    cover.Width = (int)(_screenBounds.Width * left);
                    return;
                }
                timer.Dispose();
                cover.BackgroundImage?.Dispose();
                cover.Dispose();
            };
            timer.Start();
        }
    }
}
