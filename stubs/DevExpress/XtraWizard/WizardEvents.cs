// Stand-in for DevExpress.XtraWizard (DevExpress WinForms, not served): the arguments of the wizard's page
// events: the page change it is about to make (which a handler may cancel or redirect), the change made,
// and the validation of a page the user leaves forward.
using System;
using System.ComponentModel;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// The way a page change goes: Forward by Next (or to a later page), Backward by Back.
    /// </summary>
    public enum Direction
    {
        Forward,
        Backward,
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    /// <summary>
    /// A page change about to be made: setting Cancel keeps <see cref="PrevPage"/>; setting <see cref="Page"/>
    /// goes to another page instead.
    /// </summary>
    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }

        public BaseWizardPage Page { get; set; }

        public Direction Direction { get; }
    }

    /// <summary>
    /// A page change made.
    /// </summary>
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }

        public BaseWizardPage Page { get; }

        public Direction Direction { get; }
    }

    /// <summary>
    /// Asks whether the user may leave a page forward; when not, <see cref="ErrorText"/> is shown to the user.
    /// </summary>
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }
}
