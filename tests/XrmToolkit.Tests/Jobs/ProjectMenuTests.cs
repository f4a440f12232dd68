using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using WelveLio.UI.Menus;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The project menu's jobs, run through their handlers on the project selected in Solution Explorer, against the
    /// CRM stand-in: removing the project's link, registering, editing and publishing a plug-in assembly, a new
    /// plug-in class, adding CRM items and a Silverlight application.
    /// </summary>
    [Collection("WinForms")]
    public sealed class ProjectMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;

        public ProjectMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void RemoveProjectLink_AfterConfirmation_RemovesTheProjectFromTheXrmToolkitFile()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            var xrmFile = _solution.Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Web");

            _solution.Run(() => commands.RemoveProjectLink_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "No"));
            Assert.Contains("Web.csproj", File.ReadAllText(xrmFile.FileName));

            _solution.Run(() => commands.RemoveProjectLink_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "Yes"));
            Assert.DoesNotContain("Web.csproj", File.ReadAllText(xrmFile.FileName));
        }

        /// <summary>
        /// Selects the project (by name) in Solution Explorer; the project menu's commands.
        /// </summary>
        private ProjectMenuCommandLogic Select(VisualStudioEventController controller, string project)
        {
            _vs.Host.Invoke(() => _vs.Host.Dte.Select(_vs.Host.Dte.Solution.AllProjects.Single(p => p.Name == project)));
            return controller.MenuCommandLogic.ProjectMenuCommands;
        }
    }
}
