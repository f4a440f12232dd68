using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Xunit;

namespace XrmToolkit.Tests.Controls
{
    [Collection("WinForms")]
    public sealed class WizardControlTests : IDisposable
    {
        private readonly Form _form = new Form { Size = new Size(640, 480) };
        private readonly PRINETOR.Controls.WizardControl _wizard = new PRINETOR.Controls.WizardControl { Dock = DockStyle.Fill };
        private readonly WizardPage _connection = new WizardPage { Text = "Connection" };
        private readonly WizardPage _solution = new WizardPage { Text = "Solution" };
        private readonly CompletionWizardPage _location = new CompletionWizardPage { Text = "Location" };
        private readonly List<string> _changes = new List<string>();

        public WizardControlTests()
        {
            _wizard.Pages.AddRange(new BaseWizardPage[] { _connection, _solution, _location });
            _wizard.SelectedPageChanged += (sender, e) => _changes.Add($"{e.PrevPage.Text} -> {e.Page.Text} {e.Direction}");
            _form.Controls.Add(_wizard);
            _form.Show();
        }

        public void Dispose() => _form.Dispose();

        private void Click(string text) => _wizard.Controls.OfType<Button>().Single(button => button.Text == text).PerformClick();

        private Control Top(Point point) => _wizard.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);

        [Fact]
        public void NextAndBack_MoveBetweenThePages_AndTellEachChange()
        {
            Click("Next >");
            Click("Next >");
            Click("< Back");

            Assert.Same(_solution, _wizard.SelectedPage);
            Assert.True(_solution.Visible);
            Assert.False(_connection.Visible || _location.Visible);
            Assert.Equal(new[] { "Connection -> Solution Forward", "Solution -> Location Forward", "Location -> Solution Backward" }, _changes);
        }

        [Fact]
        public void CancelledPageChange_KeepsThePage_UntilTheHandlerMovesOnItself()
        {
            bool moving = false;
            WizardPageChangingEventArgs cancelled = null;
            _wizard.SelectedPageChanging += (sender, e) =>
            {
                if (!moving && e.Direction == Direction.Forward)
                {
                    e.Cancel = true;
                    cancelled = e;
                }
            };

            Click("Next >");
            Assert.Same(_connection, _wizard.SelectedPage);
            Assert.Empty(_changes);

            moving = true;
            _wizard.SelectedPage = cancelled.Page;
            Assert.Same(_solution, _wizard.SelectedPage);
        }

        [Fact]
        public void Finish_OnTheLastPage_ClosesTheFormWithOk()
        {
            var finished = 0;
            _wizard.FinishClick += (sender, e) => finished++;
            _wizard.SelectedPage = _location;

            Click("Finish");

            Assert.Equal(1, finished);
            Assert.Equal(DialogResult.OK, _form.DialogResult);
            Assert.False(_form.Visible);
        }

        [Fact]
        public void PageTransitionAnimation_CoversThePageFromBeginToEnd()
        {
            var centre = _wizard.PointToClient(_connection.PointToScreen(new Point(_connection.Width / 2, _connection.Height / 2)));
            _wizard.EndPageTransitionAnimation();
            Assert.Same(_connection, Top(centre));

            _wizard.BeginPageTransitionAnimation();
            _wizard.SelectedPage = _solution;
            Assert.NotSame(_solution, Top(centre));

            _wizard.EndPageTransitionAnimation();
            var clock = Stopwatch.StartNew();
            while (Top(centre) != _solution && clock.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            Assert.Same(_solution, Top(centre));
        }
    }
}
