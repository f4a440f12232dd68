using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PRINETOR.Controls;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using WelveLio.UI.Forms;
using WelveLio.UI.Menus;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The jobs of the solution's CRM menu, run through their handlers in the package that the Visual Studio
    /// stand-in loads, against the CRM stand-in's organization.
    /// </summary>
    [Collection("WinForms")]
    public sealed class SolutionMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly LinkedSolution _solution;
        private readonly VisualStudioEventController _controller;

        public SolutionMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _solution = new LinkedSolution(crm, vs);
            _controller = _solution.LoadPackage();
        }

        public void Dispose() => _solution.Dispose();

        private SolutionMenuCommandLogic Commands => _controller.MenuCommandLogic.SolutionMenuCommands;

        private string XrmFile => _solution.Folder.File("Contoso.xrm");

        private CrmOrganization Saved => XrmToolkitFile.Load(XrmFile, new WelveLio.ApplicationObjects.XrmToolkitFile(null)).Organizations.Single();

        [Fact]
        public void LinkOrganization_LinksTheSolutionToTheOrganizationAndSolutionChosenInTheWizard()
        {
            _solution.Open();

            _solution.Run(() => Commands.LinkCRMOrganization_Clicked(null, EventArgs.Empty), form => form is frmNewSolutionWizard wizard && LogOnInWizard(wizard));
            LinkedSolution.WaitUntil(() => File.Exists(_solution.Folder.File("Contoso.xrm.cache")));

            Assert.Equal(_crm.Organization.Url, Saved.OrganizationURL);
            Assert.Equal("ContosoCore", Saved.SelectedSolution.UniqueName);
            Assert.Equal("Contoso", _controller.CurrentOrganization.OrganizationName);
            LinkedSolution.WaitUntil(() => _controller.CacheController.EntityMetadatas.Count > 0);
        }

        [Fact]
        public void RemoveLink_Declined_KeepsTheLink_Confirmed_RemovesTheOrganizationFromTheXrmToolkitFile()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.RemoveLinkToCRMOrganization_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "No"));
            Assert.True(File.Exists(XrmFile));
            _solution.Run(() => Commands.RemoveLinkToCRMOrganization_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Yes"));

            Assert.False(File.Exists(XrmFile));
            Assert.False(_controller.FileController.SolutionIsLinkedToCRM);
            Assert.Null(_controller.CurrentConnectionInfo);
        }

        [Fact]
        public void EditOrganizationDetails_SavesTheNewNameIntoTheXrmToolkitFile()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.EditOrganizationDetails_Clicked(null, EventArgs.Empty), form =>
            {
                if (!(form is frmEditOrganizationDetails))
                    return false;
                WinForms.Find<TextEdit>(form, "textEditUserFriendlyName").Text = "Contoso Test";
                return LinkedSolution.Press(form, "Save");
            });

            Assert.Equal("Contoso Test", Saved.UserFriendlyName);
        }

        /// <summary>
        /// Fills in the wizard's logon page as the administrator and goes on, choosing the Contoso Core solution to
        /// work in, to the end.
        /// </summary>
        private bool LogOnInWizard(frmNewSolutionWizard wizard)
        {
            var control = WinForms.Find<WizardControl>(wizard, "wizardControlSolutionConnectionWizard");
            WinForms.Find<EnumRadioGroup>(wizard, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Credentials").PerformClick();
            WinForms.Find<TextEdit>(wizard, "TextEditOrganizationUrl").Text = _crm.Organization.Url;
            WinForms.Find<TextEdit>(wizard, "TextEditUserName").Text = _crm.Admin.UserName;
            WinForms.Find<TextEdit>(wizard, "TextEditPassword").Text = _crm.Admin.Password;
            control.SelectedPageChanged += (sender, e) => wizard.BeginInvoke(new Action(() =>
            {
                if (e.Page.Name == "wizardPageWorkingSolution")
                {
                    var solutions = WinForms.Find<LookUpEdit>(wizard, "LookUpEditSolution");
                    solutions.EditValue = ((System.Collections.IEnumerable)solutions.Properties.DataSource).Cast<WelveLio.Common.ProxyClasses.Solution>().Single(s => s.Name == "ContosoCore");
                }
                LinkedSolution.Press(wizard, control.NextText);
            }));
            return LinkedSolution.Press(wizard, control.NextText);
        }
    }
}
