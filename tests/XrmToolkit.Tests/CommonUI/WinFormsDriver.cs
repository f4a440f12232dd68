using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// Works a form as a user would under Xvfb: pumps its messages until it has done its (asynchronous) work,
    /// finds its controls, clicks its tool bar buttons and grid cells, and takes a picture of it.
    /// </summary>
    internal static class WinFormsDriver
    {
        /// <summary>
        /// Makes the thread a WinForms UI thread, so that the forms' awaits come back to it.
        /// </summary>
        public static void UseUiContext()
        {
            WinForms.PostToThisThread();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static void PumpUntil(Func<bool> condition, string what, int timeoutMilliseconds = 30000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > timeoutMilliseconds)
                    throw new TimeoutException("Waited in vain for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        public static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        public static T Find<T>(Control root, string name = null) where T : Control =>
            Descendants(root).OfType<T>().First(c => name == null || c.Name == name);

        public static void ClickButton(Control root, string text) =>
            Descendants(root).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text && i.Visible).PerformClick();

        /// <summary>
        /// Puts the mouse on the cell and lets the mouse button go there.
        /// </summary>
        public static void ClickCell(DataGridView grid, int rowIndex, int columnIndex)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            var point = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            Cursor.Position = grid.PointToScreen(point);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        /// <summary>
        /// Saves a picture of the form as it shows when XRMTOOLKIT_SCREENSHOTS names a folder.
        /// </summary>
        public static void Screenshot(Form form, string name)
        {
            string folder = Environment.GetEnvironmentVariable("XRMTOOLKIT_SCREENSHOTS");
            if (string.IsNullOrEmpty(folder))
                return;
            using (var bitmap = new Bitmap(form.Width, form.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(form.Location, Point.Empty, form.Size);
                bitmap.Save(System.IO.Path.Combine(folder, name + ".png"), System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
