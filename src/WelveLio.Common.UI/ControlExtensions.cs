using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;

namespace WelveLio.Common.UI
{
    /// <summary>
    /// What the program's forms and controls show while they work: a loading panel over their controls, with a
    /// caption, that keeps the user from using them meanwhile; and their errors.
    /// </summary>
    public static class ControlExtensions
    {
        #region Constants

        private const string LoadingPanelName = "XrmToolkitLoadingPanel";

        /// <summary>
        /// How long <see cref="TimeoutAsync"/> waits for its work by default.
        /// </summary>
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromMinutes(10);

        #endregion

        #region Loading Panel

        /// <summary>
        /// Covers the control with the loading panel, showing the caption (or changes the caption of the one shown).
        /// </summary>
        public static void ShowLoadingPanel(this Control control, string caption = "Loading...")
        {
            if (FindLoadingPanel(control) != null)
            {
                control.UpdateLoadingPanelCaption(caption);
                return;
            }

            // Over the whole control, docked controls (a row of buttons) too; the caption and a progress bar in its middle.
            var panel = new TableLayoutPanel
            {
                Name = LoadingPanelName,
                Bounds = control.ClientRectangle,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = control.BackColor,
                ColumnCount = 1,
                RowCount = 4
            };
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.None, Font = new Font(control.Font, FontStyle.Bold) }, 0, 1);
            panel.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 200, Height = 16, Anchor = AnchorStyles.None }, 0, 2);

            control.Controls.Add(panel);
            panel.BringToFront();
            control.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Changes the caption of the loading panel shown.
        /// </summary>
        public static void UpdateLoadingPanelCaption(this Control control, string caption)
        {
            Label label = FindLoadingPanel(control)?.Controls.OfType<Label>().First();
            if (label != null)
            {
                label.Text = caption;
            }
        }

        /// <summary>
        /// Takes the loading panel away.
        /// </summary>
        public static void HideLoadingPanel(this Control control)
        {
            Control panel = FindLoadingPanel(control);
            if (panel != null)
            {
                control.Controls.Remove(panel);
                panel.Dispose();
            }
            control.Cursor = Cursors.Default;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// The horizontal dots per inch of the screen the control is on.
        /// </summary>
        public static int GetDPI(this Control control)
        {
            using (Graphics graphics = control.CreateGraphics())
            {
                return (int)graphics.DpiX;
            }
        }

        /// <summary>
        /// Tells the user of an error.
        /// </summary>
        public static void ShowError(this Control control, string message)
        {
            XtraMessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Does the work with the loading panel shown; an error, or the work taking longer than the timeout, is
        /// logged and told to the user.
        /// </summary>
        public static async Task TimeoutAsync(this Control control, Func<Task> work, TimeSpan? timeout = null)
        {
            control.ShowLoadingPanel("Processing...");
            try
            {
                Task task = work();
                if (await Task.WhenAny(task, Task.Delay(timeout ?? DefaultTimeout)) != task)
                {
                    throw new TimeoutException("The operation took too long and was abandoned.");
                }
                await task;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
                control.ShowError(ex.Message);
            }
            finally
            {
                if (!control.IsDisposed)
                {
                    control.HideLoadingPanel();
                }
            }
        }

        #endregion

        #region Private Methods

        private static Control FindLoadingPanel(Control control)
        {
            return control.Controls[LoadingPanelName];
        }

        #endregion
    }
}
