using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualStudio.Shell;
using PRINETOR.Controls;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Controls;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using WelveLio.UI.Menus;
using WelveLio.UI.ToolWindows;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.Start
{
    /// <summary>
    /// The package as the Visual Studio stand-in loads it: its commands, and the solution linked to the CRM
    /// stand-in's organization that it opens, whether the solution opens after it loaded or was open already.
    /// </summary>
    [Collection("WinForms")]
    public sealed class PackageStartTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private static readonly Guid GlobalCommands = new Guid("151fdfa3-a37c-4c73-ba97-1faec56c24c9");
        private static readonly Guid ContextCommands = new Guid("e1141f95-0537-435b-b3c3-722992c95977");
        private static readonly Guid ToolWindowCommands = new Guid("08497d6e-cbf0-4337-a028-57d0950e23a6");
        private static readonly int[] CrmSubMenus = { 0x1700, 0x1500, 0x1100 };

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly TempFolder _folder = new TempFolder();

        public PackageStartTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
        }

        public void Dispose()
        {
            _vs.Host.Invoke(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
            });
            _vs.ClosePackage();
            _folder.Dispose();
        }

        [Fact]
        public void Package_RegistersEveryCommandOfTheMenus_AndTheToolWindowsCommands()
        {
            VisualStudioEventController controller = _vs.LoadPackage();

            var menus = new CommandList(_vs.Host.Package);
            _vs.Host.Invoke(() => new MenuCommandLogic(controller.Application, menus, controller).Initialize());
            List<CommandID> expected = menus.Of(GlobalCommands, ContextCommands)
                .Concat(new[] { new CommandID(ToolWindowCommands, 0x100), new CommandID(ToolWindowCommands, 0x101) }).ToList();

            Assert.Equal(46, expected.Distinct().Count());
            Assert.Subset(new HashSet<CommandID>(_vs.Host.Commands().Select(c => c.CommandID)), new HashSet<CommandID>(expected));
        }

        [Fact]
        public void OpeningALinkedSolution_LoadsItsXrmToolkitFile_AndTheLogonShowsTheOrganizationInTheMenusAndTheExplorer()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            string solution = NewLinkedSolution();

            _vs.Host.Invoke(() => _vs.Host.Dte.Solution.Open(solution));

            Assert.Equal(_folder.File("Contoso.xrm"), controller.FileController.XrmToolkitFile.FileName);
            Assert.Equal("Contoso", controller.FileController.XrmToolkitFile.Organizations.Single().UserFriendlyName);
            LogOn();
            WaitUntil(() => CrmSubMenus.All(id => Caption(id) == "CRM (Contoso)"));
            WaitUntil(() => controller.CacheController.EntityMetadatas.Count > 0);

            _vs.Host.Exec(new CommandID(ToolWindowCommands, 0x100));
            GridView entities = _vs.Host.Invoke(() =>
            {
                var window = (XrmToolkitToolWindow)_vs.Host.Package.FindToolWindow(typeof(XrmToolkitToolWindow), 0, false);
                return (GridView)WinForms.Find<DevExpress.XtraGrid.GridControl>(window.Control, "gridControlEntities").MainView;
            });
            Assert.Equal(new[] { "Account", "Contact" }, _vs.Host.Invoke(() =>
                Enumerable.Range(0, entities.RowCount).Select(i => ((MetadataExplorer.EntityRow)entities.GetRow(i)).DisplayName).ToArray()));
        }

        [Fact]
        public void PackageLoadedWhileALinkedSolutionIsOpen_LoadsItsXrmToolkitFile()
        {
            string solution = NewLinkedSolution();
            _vs.Host.Invoke(() => _vs.Host.Dte.Solution.Open(solution));

            VisualStudioEventController controller = _vs.LoadPackage();

            Assert.Equal(_folder.File("Contoso.xrm"), controller.FileController.XrmToolkitFile?.FileName);
            Assert.NotNull(LogonForm());
        }

        /// <summary>
        /// A solution with a web project, linked to the CRM stand-in's organization.
        /// </summary>
        private string NewLinkedSolution()
        {
            Directory.CreateDirectory(_folder.File("Web"));
            File.WriteAllText(_folder.File("Web/Web.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\">\n</Project>\n");
            string solution = _folder.File("Contoso.sln");
            File.WriteAllText(solution, "Microsoft Visual Studio Solution File, Format Version 12.00\n"
                + "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Web\", \"Web\\Web.csproj\", \"{6F1D0A43-0000-0000-0000-000000000011}\"\nEndProject\n"
                + "Global\nEndGlobal\n");

            var xrmToolkitFile = new WelveLio.ApplicationObjects.XrmToolkitFile(null) { FileName = _folder.File("Contoso.xrm") };
            var organization = new CrmOrganization { OrganizationURL = _crm.Organization.Url, UserFriendlyName = "Contoso" };
            xrmToolkitFile.AddOrganization(organization);
            organization.AddProject(new Project { Name = "Web.csproj", ProjectSettings = new WebsiteSettings() });
            xrmToolkitFile.Save();
            return solution;
        }

        private frmConnectToOrganization LogonForm() => _vs.Host.Invoke(() => Application.OpenForms.OfType<frmConnectToOrganization>().SingleOrDefault());

        /// <summary>
        /// Logs on as the administrator in the form that opening the solution showed.
        /// </summary>
        private void LogOn()
        {
            frmConnectToOrganization form = LogonForm();
            Assert.NotNull(form);
            WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<LookUpEdit>(form, "lookUpEditOrganization").Properties.DataSource != null));
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<EnumRadioGroup>(form, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Credentials").PerformClick();
                WinForms.Find<Control>(form, "TextEditUserName").Text = _crm.Admin.UserName;
                WinForms.Find<Control>(form, "TextEditPassword").Text = _crm.Admin.Password;
                WinForms.Find<Button>(form, "simpleButtonLogon").PerformClick();
            });
        }

        private string Caption(int subMenu) => _vs.Host.Invoke(() =>
            (((IServiceProvider)_vs.Host.Package).GetService(typeof(IMenuCommandService)) as OleMenuCommandService)
            ?.FindCommand(new CommandID(ContextCommands, subMenu)) is OleMenuCommand menu ? menu.Text : null);

        /// <summary>
        /// Waits while the stand-in's UI thread works (its message loop runs the package's async work).
        /// </summary>
        private static void WaitUntil(Func<bool> condition, int timeoutSeconds = 60)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until)
                {
                    throw new TimeoutException("The package did not get there in time.");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A command service of its own, that lists what is registered in it.
        /// </summary>
        private sealed class CommandList : OleMenuCommandService
        {
            public CommandList(IServiceProvider serviceProvider) : base(serviceProvider)
            {
            }

            public IEnumerable<CommandID> Of(params Guid[] commandSets) =>
                commandSets.SelectMany(set => GetCommandList(set)?.Cast<MenuCommand>() ?? Enumerable.Empty<MenuCommand>()).Select(c => c.CommandID);
        }
    }
}
