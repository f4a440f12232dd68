// Stand-in for DevExpress.XtraWizard (DevExpress WinForms, not served): the wizard, a WinForms control that
// shows one of its pages at a time under a title, with Back, Next (Finish on the last page) and Cancel
// buttons, and tells each page change, finish and cancel to its handlers, which may cancel them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// A wizard over <see cref="Pages"/>. A page change asks <see cref="SelectedPageChanging"/> first and tells
    /// <see cref="SelectedPageChanged"/> after; Next first validates the page (its PageValidating event). On the
    /// last page Next is Finish: it raises <see cref="FinishClick"/>, then closes the form with OK unless
    /// cancelled; Cancel raises <see cref="CancelClick"/>, then closes the form with Cancel unless cancelled.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int ButtonGap = 8;
        private readonly Button _backButton = new Button { Text = "< Back" };
        private readonly Button _nextButton = new Button();
        private readonly Button _cancelButton = new Button { Text = "Cancel" };
        private BaseWizardPage _selectedPage;
        private string _nextText = "Next >";
        private string _finishText = "Finish";

        public WizardControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Pages = new WizardPageCollection(this);
            ViewInfo = new WizardViewInfo(this);
            _backButton.Click += (sender, e) => MoveBack();
            _nextButton.Click += (sender, e) => MoveNext();
            _cancelButton.Click += (sender, e) => CloseForm(CancelClick, DialogResult.Cancel);
            Controls.AddRange(new Control[] { _backButton, _nextButton, _cancelButton });
            UpdateButtons();
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public event WizardPageChangedEventHandler SelectedPageChanged;

        public event CancelEventHandler FinishClick;

        public event CancelEventHandler CancelClick;

        public WizardPageCollection Pages { get; }

        public string NextText
        {
            get { return _nextText; }
            set { _nextText = value; UpdateButtons(); }
        }

        public string FinishText
        {
            get { return _finishText; }
            set { _finishText = value; UpdateButtons(); }
        }

        /// <summary>
        /// The page shown; setting it changes the page as Next or Back would (by the pages' order), without
        /// validating the page left.
        /// </summary>
        public BaseWizardPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                if (value != null && value != _selectedPage)
                    ChangePage(value, Pages.IndexOf(value) < Pages.IndexOf(_selectedPage) ? Direction.Backward : Direction.Forward);
            }
        }

        /// <summary>
        /// The look of the wizard; the stand-in draws one look.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }

        public NavigationMode NavigationMode { get; set; }

        /// <summary>
        /// Whether a page change is animated (by the transition helper a derived wizard uses).
        /// </summary>
        public bool AllowTransitionAnimation { get; set; } = true;

        /// <summary>
        /// How long, in milliseconds, a page transition takes to reveal the new page.
        /// </summary>
        public int AnimationInterval { get; set; } = 300;

        protected WizardViewInfo ViewInfo { get; }

        protected virtual Color GetTransitionColor() => BackColor;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit() => PerformLayout();

        internal void PageAdded(BaseWizardPage page)
        {
            page.Visible = false;
            if (page.Parent != this)
                Controls.Add(page);
            if (_selectedPage == null)
                ShowPage(page);
            UpdateButtons();
        }

        internal void PageSettingsChanged(BaseWizardPage page)
        {
            if (page != _selectedPage)
                return;
            UpdateButtons();
            Invalidate();
        }

        private void ChangePage(BaseWizardPage page, Direction direction)
        {
            var prevPage = _selectedPage;
            var changing = new WizardPageChangingEventArgs(prevPage, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.Page == null || changing.Page == prevPage)
                return;
            ShowPage(changing.Page);
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prevPage, changing.Page, direction));
        }

        private void ShowPage(BaseWizardPage page)
        {
            if (_selectedPage != null)
                _selectedPage.Visible = false;
            _selectedPage = page;
            page.Bounds = ViewInfo.GetContentBounds();
            page.Visible = true;
            UpdateButtons();
            Invalidate();
        }

        private void MoveNext()
        {
            var page = _selectedPage;
            int index = Pages.IndexOf(page);
            if (page == null || !(index == Pages.Count - 1 ? page.AllowFinish : page.AllowNext) || !ValidatePage(page))
                return;
            if (index < Pages.Count - 1)
                ChangePage(Pages[index + 1], Direction.Forward);
            else
                CloseForm(FinishClick, DialogResult.OK);
        }

        private void MoveBack()
        {
            int index = Pages.IndexOf(_selectedPage);
            if (index > 0 && _selectedPage.AllowBack)
                ChangePage(Pages[index - 1], Direction.Backward);
        }

        private bool ValidatePage(BaseWizardPage page)
        {
            var e = new WizardPageValidatingEventArgs();
            page.OnPageValidating(e);
            if (!e.Valid && !string.IsNullOrEmpty(e.ErrorText))
                MessageBox.Show(FindForm(), e.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return e.Valid;
        }

        private void CloseForm(CancelEventHandler handler, DialogResult result)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            var form = FindForm();
            if (e.Cancel || form == null)
                return;
            form.DialogResult = result;
            form.Close();
        }

        private void UpdateButtons()
        {
            int index = Pages.IndexOf(_selectedPage);
            _backButton.Enabled = index > 0 && _selectedPage.AllowBack;
            _nextButton.Enabled = _selectedPage != null && (index == Pages.Count - 1 ? _selectedPage.AllowFinish : _selectedPage.AllowNext);
            _nextButton.Text = index >= 0 && index == Pages.Count - 1 ? FinishText : NextText;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var bar = ViewInfo.GetButtonsBounds();
            int right = bar.Right - ButtonGap;
            foreach (var button in new[] { _cancelButton, _nextButton, _backButton })
            {
                button.Size = new Size(Math.Max(75, TextRenderer.MeasureText(button.Text, Font).Width + 16), Font.Height + 10);
                button.Location = new Point(right - button.Width, bar.Top + (bar.Height - button.Height) / 2);
                right = button.Left - ButtonGap;
            }
            if (_selectedPage != null)
                _selectedPage.Bounds = ViewInfo.GetContentBounds();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var header = ViewInfo.GetHeaderBounds();
            e.Graphics.FillRectangle(SystemBrushes.Window, header);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, header.Bottom - 1, header.Right, header.Bottom - 1);
            using (var font = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _selectedPage?.Text, font, Rectangle.Inflate(header, -2 * ButtonGap, 0),
                    SystemColors.WindowText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            var bar = ViewInfo.GetButtonsBounds();
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, bar.Top, bar.Right, bar.Top);
        }
    }

    /// <summary>
    /// The pages of a wizard, in their order; a page added becomes a child of the wizard.
    /// </summary>
    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl _wizard;

        internal WizardPageCollection(WizardControl wizard)
        {
            _wizard = wizard;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (var page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            _wizard.PageAdded(item);
        }
    }

    /// <summary>
    /// The layout of a wizard: the title at the top, the buttons at the bottom, the page between.
    /// </summary>
    public class WizardViewInfo
    {
        private const int Margin = 12;
        private readonly WizardControl _wizard;

        internal WizardViewInfo(WizardControl wizard)
        {
            _wizard = wizard;
        }

        private int HeaderHeight => _wizard.Font.Height * 3;

        private int ButtonsHeight => _wizard.Font.Height + 2 * Margin + 8;

        /// <summary>
        /// Where the shown page goes, in the wizard's client coordinates.
        /// </summary>
        public Rectangle GetContentBounds()
        {
            var client = _wizard.ClientSize;
            return new Rectangle(Margin, HeaderHeight + Margin, Math.Max(0, client.Width - 2 * Margin),
                Math.Max(0, client.Height - HeaderHeight - ButtonsHeight - 2 * Margin));
        }

        internal Rectangle GetHeaderBounds() => new Rectangle(0, 0, _wizard.ClientSize.Width, HeaderHeight);

        internal Rectangle GetButtonsBounds() =>
            new Rectangle(0, _wizard.ClientSize.Height - ButtonsHeight, _wizard.ClientSize.Width, ButtonsHeight);
    }

    public enum WizardStyle
    {
        Wizard97,
        WizardAero,
    }

    /// <summary>
    /// How Back goes: to the page before (Sequential) or to the page the user came from (Stacked).
    /// </summary>
    public enum NavigationMode
    {
        Sequential,
        Stacked,
    }
}
