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
using XrmToolkit.Tests.CommonUI;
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
        private const string Plugin = "public class Plugin : Microsoft.Xrm.Sdk.IPlugin { public void Execute(System.IServiceProvider p) { } }";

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

        [Fact]
        public void AddItemsToProject_WritesTheWebResourceAndProxyClassChosen_AndLinksThem()
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            var accountIcon = new Guid("b2e4c6a8-1d3f-4b5a-8c7e-9f0a1b2c3d4e");
            service.Execute(new Microsoft.Crm.Sdk.Messages.AddSolutionComponentRequest { ComponentType = 61, ComponentId = accountIcon, SolutionUniqueName = "ContosoCore" });
            VisualStudioEventController controller = _vs.LoadPackage();
            var xrmFile = Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Web");

            _solution.Run(() => commands.AddItemsToProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddProjectItems" && AddItems(f, "con_/icons/account.png", "Account (account)"));

            string[] files = Directory.GetFiles(_solution.Folder.File("Web"), "*", SearchOption.AllDirectories);
            Assert.Contains(files, f => Path.GetFileName(f) == "account.png");
            Assert.Contains(files, f => f.EndsWith(".cs") && File.ReadAllText(f).Contains("\"account\""));
            string links = File.ReadAllText(xrmFile.FileName);
            Assert.Contains(accountIcon.ToString(), links);
            Assert.Contains("ProxyFile", links);
        }

        [Fact]
        public void AddPluginAssemblyToCrm_BuildsTheProject_AndRegistersItsAssemblyInCrm()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            AddPluginProject("Contoso.Register");
            var xrmFile = Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Register");

            _solution.Run(() => commands.AddPluginAssemblyToCRM_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "Register Assembly"));

            Entity assembly = FindAssembly("Contoso.Register");
            Assert.NotNull(assembly);
            Assert.False(string.IsNullOrEmpty(assembly.GetAttributeValue<string>("content")));
            Assert.Contains(assembly.Id.ToString(), File.ReadAllText(xrmFile.FileName));
            Assert.Contains(Components(91), c => c.GetAttributeValue<Guid>("objectid") == assembly.Id);
        }

        [Fact]
        public void AddPluginAssemblyToCrm_OfAProjectThatDoesNotBuild_SaysSo_AndRegistersNothing()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            AddPluginProject("Contoso.Broken", "class Broken {");
            Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Broken");
            string message = null;

            _solution.Run(() => commands.AddPluginAssemblyToCRM_Clicked(null, EventArgs.Empty), f => (message = message ?? LinkedSolution.MessageText(f)) != null && false);

            Assert.Contains("could not be built", message);
            Assert.DoesNotContain("frmEditPluginAssembly", _solution.Shown);
            Assert.Null(FindAssembly("Contoso.Broken"));
        }

        [Fact]
        public void BuildAndPublish_OfARegisteredPluginProject_UpdatesItsAssemblyInCrm()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            Guid assemblyId = RegisteredPluginProject("Contoso.Publish");
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Publish");

            _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty));

            Assert.NotEqual("AA==", FindAssembly("Contoso.Publish").GetAttributeValue<string>("content"));
            Assert.Equal(assemblyId, FindAssembly("Contoso.Publish").Id);
        }

        [Fact]
        public void BuildAndPublish_OfAProjectThatDoesNotBuild_SaysSo_AndLeavesTheAssembly()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            RegisteredPluginProject("Contoso.Unbuilt", "class Broken {");
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Unbuilt");
            string message = null;

            _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty), f => (message = message ?? LinkedSolution.MessageText(f)) != null && false);

            Assert.Contains("could not be published", message);
            Assert.Equal("AA==", FindAssembly("Contoso.Unbuilt").GetAttributeValue<string>("content"));
        }

        [Fact]
        public void EditProject_OfARegisteredPluginProject_SavesItsSettings_AndUpdatesTheAssembly()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            RegisteredPluginProject("Contoso.Edit");
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Edit");

            _solution.Run(() => commands.EditProject_Clicked(null, EventArgs.Empty), f =>
            {
                if (f.GetType().Name != "frmEditPluginAssembly" || f.Text != "Update Assembly")
                    return false;
                WinForms.Find<Control>(f, "MemoEditDescription").Text = "Contoso's plug-ins";
                WinForms.Find<DevExpress.XtraEditors.CheckEdit>(f, "CheckEditCopyAttributes").Checked = true;
                return LinkedSolution.Press(f, "Update");
            });

            Assert.Equal("Contoso's plug-ins", FindAssembly("Contoso.Edit").GetAttributeValue<string>("description"));
            Assert.Contains("\"CopyAttributes\": true", File.ReadAllText(controller.FileController.XrmToolkitFile.FileName));
        }

        [Fact]
        public void AddProject_OfASilverlightProject_BuildsItsXap_AndCreatesItsWebResourceInCrm()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            AddSilverlightProject("Contoso.Maps");
            var xrmFile = Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Maps");

            _solution.Run(() => commands.AddProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddCRMFile" && FinishWizard(f));

            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            var query = new QueryExpression("webresource") { ColumnSet = new ColumnSet("name", "content", "silverlightversion") };
            query.Criteria.AddCondition("webresourcetype", ConditionOperator.Equal, 8);
            Entity xap = service.RetrieveMultiple(query).Entities.Single(w => w.GetAttributeValue<string>("name").Contains("Contoso.Maps"));
            Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(xap.GetAttributeValue<string>("content")), 0, 2));
            Assert.Contains(xap.Id.ToString(), File.ReadAllText(xrmFile.FileName));
        }

        [Fact]
        public void EditProject_OfALinkedSilverlightProject_UpdatesItsWebResourceInCrm()
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            Guid xap = service.Create(new Entity("webresource") { ["name"] = "new_/Contoso.Viewer.xap", ["displayname"] = "Viewer", ["webresourcetype"] = new OptionSetValue(8), ["content"] = "UEs=" });
            VisualStudioEventController controller = _vs.LoadPackage();
            AddSilverlightProject("Contoso.Viewer");
            Link(new Project { Name = "Contoso.Viewer.csproj", ProjectSettings = new SilverlightSettings { CrmId = xap } });
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Viewer");

            _solution.Run(() => commands.EditProject_Clicked(null, EventArgs.Empty), f => f.Text == "Edit Viewer" && !WinForms.IsLoading(f));
            Form form = null;
            LinkedSolution.WaitUntil(() => (form = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.Text == "Edit Viewer" && !WinForms.IsLoading(f)))) != null);
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<Control>(form, "TextEditDisplayName").Text = "Contoso Viewer";
                LinkedSolution.Press(form, "OK");
            });
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => form.IsDisposed || !form.Visible));

            Assert.Equal("Contoso Viewer", service.Retrieve("webresource", xap, new ColumnSet("displayname")).GetAttributeValue<string>("displayname"));
        }

        [Fact]
        public void AddNewPluginOrWorkflow_WritesThePluginClassForTheStepChosen_IntoTheProject()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            AddPluginProject("Contoso.Steps");
            Link();
            _solution.OpenAndLogOn(controller);
            ProjectMenuCommandLogic commands = Select(controller, "Contoso.Steps");
            string message = null;

            Form wizard = NewClassWizard(commands);
            _solution.Run(() => _vs.Host.Invoke(() =>
            {
                FinishWizard(wizard);
                WinForms.Find<Control>(wizard, "textEditClassName").Text = "AccountCreate";
                FinishWizard(wizard, "Create", "account");
                return System.Threading.Tasks.Task.CompletedTask;
            }), f => (message = message ?? LinkedSolution.MessageText(f)) != null && false);

            Assert.Equal("Give the class a name.", message);
            string code = File.ReadAllText(_solution.Folder.File("Contoso.Steps/AccountCreate.cs"));
            Assert.Contains("Runs on Create of account, Pre-operation, Synchronous.", code);
            Assert.Contains("public class AccountCreate : PluginBase", code);
            Assert.True(File.Exists(_solution.Folder.File("Contoso.Steps/PluginBase.cs")));
            Assert.Contains("PluginBase.cs", File.ReadAllText(controller.FileController.XrmToolkitFile.FileName));
        }

        [Fact]
        public void AddNewPluginOrWorkflowToFolder_WritesTheWorkflowClassIntoTheFolder()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            AddPluginProject("Contoso.Flows");
            Directory.CreateDirectory(_solution.Folder.File("Contoso.Flows/Activities"));
            File.WriteAllText(_solution.Folder.File("Contoso.Flows/Activities/Notes.txt"), "Workflow activities.\n");
            Link();
            _solution.OpenAndLogOn(controller);
            _vs.Host.Invoke(() => _vs.Host.Dte.Select(_vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Contoso.Flows/Activities"))));

            Form wizard = NewClassWizard(controller.MenuCommandLogic.ProjectMenuCommands);
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<Control>(wizard, "textEditClassName").Text = "ApproveOrder";
                WinForms.Find<PRINETOR.Controls.EnumRadioGroup>(wizard, "enumRadioGroupPluginClassType").EditValue = WelveLio.Common.ePluginClassType.WorkflowAssemblyFile;
                FinishWizard(wizard);
            });

            string code = File.ReadAllText(_solution.Folder.File("Contoso.Flows/Activities/ApproveOrder.cs"));
            Assert.Contains("namespace Contoso.Flows.Activities", code);
            Assert.Contains("public class ApproveOrder : WorkflowActivityBase", code);
        }

        /// <summary>
        /// Checks the items of the add-items form by their names once it has loaded them, and adds them to the project.
        /// </summary>
        private static bool AddItems(Form form, params string[] names)
        {
            var tree = WinForms.Find<DevExpress.XtraTreeList.TreeList>(form, "TreeListResources");
            var nodes = new System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            void Find(DevExpress.XtraTreeList.Nodes.TreeListNodes level)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in level)
                {
                    object record = tree.GetDataRecordByNode(node);
                    if (names.Contains(record.GetType().GetProperty("Name").GetValue(record) as string))
                        nodes.Add(node);
                    Find(node.Nodes);
                }
            }
            Find(tree.Nodes);
            if (nodes.Count < names.Length)
                return false;
            nodes.ForEach(node => node.CheckState = CheckState.Checked);
            return LinkedSolution.Press(form, "Add to Project");
        }

        /// <summary>
        /// Runs the new plug-in or workflow command, whose wizard stays open; the wizard once it has loaded.
        /// </summary>
        private Form NewClassWizard(ProjectMenuCommandLogic commands)
        {
            _solution.Run(() => commands.AddNewPluginOrWorkflow_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmNewPluginAssemblyWizard");
            Form wizard = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmNewPluginAssemblyWizard"));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpEditPrimaryEntity").Properties.DataSource != null));
            return wizard;
        }

        /// <summary>
        /// Goes through the wizard's pages (choosing the step's message and entity on its page) and finishes.
        /// </summary>
        private static bool FinishWizard(Form wizard, string message = null, string entity = null)
        {
            var wizardControl = WinFormsDriver.Find<DevExpress.XtraWizard.WizardControl>(wizard);
            if (WinForms.IsLoading(wizard))
                return false;
            wizardControl.SelectedPage = wizardControl.Pages[0];
            for (int page = 0; page < 3 && !wizard.IsDisposed && wizard.Visible && !WinForms.IsLoading(wizard); page++)
            {
                if (message != null && wizardControl.SelectedPage.Name == "wizardPageStep")
                {
                    var messages = WinForms.Find<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpEditMessage");
                    messages.EditValue = ((System.Collections.IEnumerable)messages.Properties.DataSource).Cast<WelveLio.Common.ProxyClasses.SdkMessage>().Single(m => m.Name == message);
                    var entities = WinForms.Find<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpEditPrimaryEntity");
                    entities.EditValue = ((System.Collections.IEnumerable)entities.Properties.DataSource).Cast<Microsoft.Xrm.Sdk.Metadata.EntityMetadata>().Single(m => m.LogicalName == entity);
                }
                LinkedSolution.Press(wizard, wizardControl.SelectedPage == wizardControl.Pages[wizardControl.Pages.Count - 1] ? wizardControl.FinishText : wizardControl.NextText);
            }
            return true;
        }

        /// <summary>
        /// Links the solution (its web project) to the organization, its items going to the solution Contoso Core.
        /// </summary>
        private WelveLio.ApplicationObjects.XrmToolkitFile Link(params Project[] projects)
        {
            var xrmFile = _solution.Link();
            CrmOrganization organization = xrmFile.Organizations.Single();
            organization.SelectedSolution = new CrmSolution { Id = new Guid("992511bc-d3a8-4ae5-af36-8ee602d2fb29"), LogicalName = "solution", Name = "Contoso Core", UniqueName = "ContosoCore" };
            foreach (Project project in projects)
            {
                organization.AddProject(project);
            }
            xrmFile.Save();
            return xrmFile;
        }

        /// <summary>
        /// A plug-in project whose assembly is registered in the CRM stand-in (with an empty content), linked;
        /// the assembly's id.
        /// </summary>
        private Guid RegisteredPluginProject(string name, string code = null)
        {
            AddPluginProject(name, code ?? Plugin);
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            Guid id = service.Create(new Entity("pluginassembly") { ["name"] = name, ["version"] = "1.0.0.0", ["content"] = "AA==", ["isolationmode"] = new OptionSetValue(2), ["sourcetype"] = new OptionSetValue(0) });
            var settings = new PluginSettings();
            settings.PluginAssembly.Id = id;
            Link(new Project { Name = name + ".csproj", ProjectSettings = settings });
            return id;
        }

        /// <summary>
        /// Adds a signed class library referencing the CRM SDK (a plug-in project) with the code to the solution.
        /// </summary>
        private void AddPluginProject(string name, string code = Plugin)
        {
            string project = _solution.AddProject(name, "<Project Sdk=\"Microsoft.NET.Sdk\">\n  <PropertyGroup>\n    <TargetFramework>net48</TargetFramework>\n"
                + $"    <SignAssembly>true</SignAssembly>\n    <AssemblyOriginatorKeyFile>{name}.snk</AssemblyOriginatorKeyFile>\n  </PropertyGroup>\n"
                + $"  <ItemGroup>\n    <Reference Include=\"Microsoft.Xrm.Sdk\"><HintPath>{typeof(Entity).Assembly.Location}</HintPath></Reference>\n  </ItemGroup>\n</Project>\n");
            File.WriteAllBytes(Path.ChangeExtension(project, ".snk"), new RSACryptoServiceProvider(1024).ExportCspBlob(true));
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(project), "Plugin.cs"), $"namespace {name} {{ {code} }}\n");
        }

        /// <summary>
        /// Adds a Silverlight application's project to the solution: as Silverlight's build targets are not here, its
        /// build zips its assembly into the .xap it names.
        /// </summary>
        private void AddSilverlightProject(string name)
        {
            string project = _solution.AddProject(name, "<Project Sdk=\"Microsoft.NET.Sdk\">\n  <PropertyGroup>\n    <TargetFramework>net48</TargetFramework>\n"
                + $"    <SilverlightApplication>true</SilverlightApplication>\n    <XapFilename>{name}.xap</XapFilename>\n  </PropertyGroup>\n"
                + "  <Target Name=\"Xap\" AfterTargets=\"Build\">\n    <Copy SourceFiles=\"@(IntermediateAssembly)\" DestinationFolder=\"$(IntermediateOutputPath)xap\" />\n"
                + "    <ZipDirectory SourceDirectory=\"$(IntermediateOutputPath)xap\" DestinationFile=\"$(OutDir)$(XapFilename)\" Overwrite=\"true\" />\n  </Target>\n</Project>\n");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(project), "App.cs"), $"namespace {name} {{ public class App {{ }} }}\n");
        }

        /// <summary>
        /// The plug-in assembly of the name in the CRM stand-in, or null.
        /// </summary>
        private Entity FindAssembly(string name)
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            var query = new QueryExpression("pluginassembly") { ColumnSet = new ColumnSet("name", "content", "description") };
            query.Criteria.AddCondition("name", ConditionOperator.Equal, name);
            return service.RetrieveMultiple(query).Entities.SingleOrDefault();
        }

        /// <summary>
        /// The components of the type in the CRM stand-in's solutions.
        /// </summary>
        private System.Collections.Generic.List<Entity> Components(int type)
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            var query = new QueryExpression("solutioncomponent") { ColumnSet = new ColumnSet(true) };
            query.Criteria.AddCondition("componenttype", ConditionOperator.Equal, type);
            return service.RetrieveMultiple(query).Entities.ToList();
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
