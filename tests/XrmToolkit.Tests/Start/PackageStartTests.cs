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
        private readonly LinkedSolution _solution;

        public PackageStartTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
        }

        public void Dispose() => _solution.Dispose();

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
            _solution.Link();

            _solution.OpenAndLogOn(controller);

            Assert.Equal(_solution.Folder.File("Contoso.xrm"), controller.FileController.XrmToolkitFile.FileName);
            Assert.Equal("Contoso", controller.FileController.XrmToolkitFile.Organizations.Single().UserFriendlyName);
            LinkedSolution.WaitUntil(() => CrmSubMenus.All(id => Caption(id) == "CRM (Contoso)"));

            _vs.Host.Exec(new CommandID(ToolWindowCommands, 0x100));
            GridView entities = _vs.Host.Invoke(() =>
            {
                var window = (XrmToolkitToolWindow)_vs.Host.Package.FindToolWindow(typeof(XrmToolkitToolWindow), 0, false);
                return (GridView)WinForms.Find<DevExpress.XtraGrid.GridControl>(window.Control, "gridControlEntities").MainView;
            });
            Assert.Equal(_crm.Organization.Data.Entities.Select(e => e.DisplayName).OrderBy(n => n), _vs.Host.Invoke(() =>
                Enumerable.Range(0, entities.RowCount).Select(i => ((MetadataExplorer.EntityRow)entities.GetRow(i)).DisplayName).ToArray()));
        }

        [Fact]
        public void PackageLoadedWhileALinkedSolutionIsOpen_LoadsItsXrmToolkitFile()
        {
            _solution.Link();
            _solution.Open();

            VisualStudioEventController controller = _vs.LoadPackage();

            Assert.Equal(_solution.Folder.File("Contoso.xrm"), controller.FileController.XrmToolkitFile?.FileName);
            Assert.NotNull(_vs.Host.Invoke(() => Application.OpenForms.OfType<frmConnectToOrganization>().SingleOrDefault()));
        }

        private string Caption(int subMenu) => _vs.Host.Invoke(() =>
            (((IServiceProvider)_vs.Host.Package).GetService(typeof(IMenuCommandService)) as OleMenuCommandService)
            ?.FindCommand(new CommandID(ContextCommands, subMenu)) is OleMenuCommand menu ? menu.Text : null);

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
