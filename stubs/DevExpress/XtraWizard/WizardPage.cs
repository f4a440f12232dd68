// Stand-in for DevExpress.XtraWizard (DevExpress WinForms, not served): the pages of a wizard, panels that
// the wizard shows one at a time under their Text as title.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// A page of a <see cref="WizardControl"/>. <see cref="AllowNext"/> and <see cref="AllowBack"/> enable the
    /// wizard's Next (or Finish) and Back buttons while the page is shown.
    /// </summary>
    public class BaseWizardPage : Panel
    {
        private bool _allowNext = true;
        private bool _allowBack = true;

        public event WizardPageValidatingEventHandler PageValidating;

        public bool AllowNext
        {
            get { return _allowNext; }
            set { _allowNext = value; (Parent as WizardControl)?.PageSettingsChanged(this); }
        }

        /// <summary>
        /// Enables Finish, which stands for Next on the wizard's last page.
        /// </summary>
        public bool AllowFinish { get; set; } = true;

        public bool AllowBack
        {
            get { return _allowBack; }
            set { _allowBack = value; (Parent as WizardControl)?.PageSettingsChanged(this); }
        }

        internal void OnPageValidating(WizardPageValidatingEventArgs e) => PageValidating?.Invoke(this, e);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            (Parent as WizardControl)?.PageSettingsChanged(this);
        }
    }

    /// <summary>
    /// An inner page of a wizard.
    /// </summary>
    public class WizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// The page a wizard opens with.
    /// </summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// A page that ends a wizard (or a way through it).
    /// </summary>
    public class CompletionWizardPage : BaseWizardPage
    {
    }
}
