using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// A CRM assets project as its template makes it.
        /// </summary>
        private const string AssetsProject = "<Project Sdk=\"Microsoft.NET.Sdk\">\n  <PropertyGroup>\n    <EnableDefaultCompileItems>false</EnableDefaultCompileItems>\n  </PropertyGroup>\n</Project>\n";

        private const string Plugin = "public class Plugin : Microsoft.Xrm.Sdk.IPlugin { public void Execute(System.IServiceProvider p) { } }";

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;
        private VisualStudioEventController _controller;
        private WelveLio.ApplicationObjects.XrmToolkitFile _xrmFile;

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
            ProjectMenuCommandLogic commands = Start("Web");

            _solution.Run(() => commands.RemoveProjectLink_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "No"));
            Assert.Contains("Web.csproj", File.ReadAllText(_xrmFile.FileName));

            _solution.Run(() => commands.RemoveProjectLink_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "Yes"));
            Assert.DoesNotContain("Web.csproj", File.ReadAllText(_xrmFile.FileName));
        }

        [Fact]
        public void AddItemsToProject_ListsTheItemsByName_AndWritesAndLinksThoseTickedByClick()
        {
            var icons = new[] { new Guid("b2e4c6a8-1d3f-4b5a-8c7e-9f0a1b2c3d4e"), new Guid("3f9d2b71-6c4e-4a8b-9e15-7d2c8a4b6f01") };
            Array.ForEach(icons, icon => Service.Execute(new Microsoft.Crm.Sdk.Messages.AddSolutionComponentRequest { ComponentType = 61, ComponentId = icon, SolutionUniqueName = "ContosoCore" }));
            // A CRM assets project not in the XrmToolkit file yet, and a plug-in project.
            _solution.AddProject("Contoso.Assets", AssetsProject);
            AddPluginProject("Contoso.Proxies");
            ProjectMenuCommandLogic commands = Start("Contoso.Assets");
            string[] columns = null;

            _solution.Run(() => commands.AddItemsToProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddProjectItems"
                && AddItems(f, c => columns = c, "con_/icons/account.png", "con_/icons/workplace.png", "Accounts by Industry", "My Contacts by Account", "Default"));
            _vs.Host.Invoke(() => _vs.Host.Dte.Select(_vs.Host.Dte.Solution.AllProjects.Single(p => p.Name == "Contoso.Proxies")));
            _solution.Run(() => commands.AddItemsToProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddProjectItems"
                && AddItems(f, c => { }, "Account (account)", "Contact (contact)"));

            Assert.Equal(new[] { "Name", "Description" }, columns);
            string[] files = Directory.GetFiles(_solution.Folder.File("Contoso.Assets"), "*", SearchOption.AllDirectories);
            string xrmFile = File.ReadAllText(_xrmFile.FileName);
            Assert.Contains(files, f => Path.GetFileName(f) == "account.png");
            Assert.Contains(files, f => Path.GetFileName(f) == "workplace.png");
            Assert.All(icons, icon => Assert.Contains(icon.ToString(), xrmFile));
            Assert.Contains(files, f => File.ReadAllText(f).Contains("Accounts by Industry") && File.ReadAllText(f).Contains("<datadefinition>"));
            Assert.Contains(files, f => File.ReadAllText(f).Contains("My Contacts by Account"));
            Assert.StartsWith("<SiteMap>", File.ReadAllText(files.Single(f => Path.GetFileName(f) == "SiteMap.crmsitemap")));
            Assert.Contains("5a1c3e7f-2d4b-4f69-8a0c-b1d2e3f4a5b6", xrmFile);
            Assert.Contains("6b2d4f80-3e5c-4a7a-9b1d-c2e3f4a5b6c7", xrmFile);
            Assert.Contains("SitemapFile", xrmFile);
            Assert.Contains("Contoso.Assets.csproj", xrmFile);
            string[] proxies = Directory.GetFiles(_solution.Folder.File("Contoso.Proxies"), "*.cs", SearchOption.AllDirectories);
            Assert.Contains(proxies, f => File.ReadAllText(f).Contains("\"account\""));
            Assert.Contains(proxies, f => File.ReadAllText(f).Contains("\"contact\""));
            Assert.Contains("ProxyFile", File.ReadAllText(_xrmFile.FileName));
        }

        [Fact]
        public void AddItemsToProject_ListsTheSystemDashboards_AndWritesAndLinksOneTickedByClick()
        {
            string[] dashboards = { "Sales Performance Dashboard", "Customer Service Dashboard" };
            _solution.AddProject("Contoso.Assets", AssetsProject);
            ProjectMenuCommandLogic commands = Start("Contoso.Assets");
            var linked = new Dictionary<string, bool>();
            bool ReadLinked(Form form)
            {
                List<DevExpress.XtraTreeList.Nodes.TreeListNode> nodes = Nodes(form, dashboards);
                nodes.ForEach(node => linked[(string)node.GetValue("Name")] = node.Checked);
                return nodes.Count == dashboards.Length && LinkedSolution.Press(form, "Cancel");
            }

            _solution.Run(() => commands.AddItemsToProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddProjectItems"
                && AddItems(f, c => { }, dashboards[0]));
            _solution.Run(() => commands.AddItemsToProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddProjectItems" && ReadLinked(f));

            string file = Directory.GetFiles(_solution.Folder.File("Contoso.Assets"), "*.xml", SearchOption.AllDirectories).Single();
            Assert.Contains("<tab name=\"SalesPerformance\"", File.ReadAllText(file));
            Assert.Contains("\"CrmId\": \"8f3c6a1e-2b4d-4c5e-9f70-1a2b3c4d5e6f\"", File.ReadAllText(_xrmFile.FileName));
            Assert.Equal(new Dictionary<string, bool> { [dashboards[0]] = true, [dashboards[1]] = false }, linked);
        }

        [Fact]
        public void AddPluginAssemblyToCrm_BuildsTheProject_AndRegistersItsAssemblyInCrm()
        {
            AddPluginProject("Contoso.Register");
            ProjectMenuCommandLogic commands = Start("Contoso.Register");

            _solution.Run(() => commands.AddPluginAssemblyToCRM_Clicked(null, EventArgs.Empty), f => LinkedSolution.Press(f, "Register Assembly"));

            Entity assembly = Records("pluginassembly", "name", "Contoso.Register").Single();
            Assert.False(string.IsNullOrEmpty(assembly.GetAttributeValue<string>("content")));
            Assert.Contains(assembly.Id.ToString(), File.ReadAllText(_xrmFile.FileName));
            Assert.Contains(Records("solutioncomponent", "componenttype", 91), c => c.GetAttributeValue<Guid>("objectid") == assembly.Id);
        }

        [Fact]
        public void AddPluginAssemblyToCrm_OfAProjectThatDoesNotBuild_SaysSo_AndRegistersNothing()
        {
            AddPluginProject("Contoso.Broken", "class Broken {");
            ProjectMenuCommandLogic commands = Start("Contoso.Broken");
            var messages = new List<string>();

            _solution.Run(() => commands.AddPluginAssemblyToCRM_Clicked(null, EventArgs.Empty), Record(messages));

            Assert.Contains(messages, m => m.Contains("could not be built"));
            Assert.DoesNotContain("frmEditPluginAssembly", _solution.Shown);
            Assert.Empty(Records("pluginassembly", "name", "Contoso.Broken"));
        }

        [Fact]
        public void BuildAndPublish_OfARegisteredPluginProject_UpdatesItsAssemblyInCrm()
        {
            ProjectMenuCommandLogic commands = Start("Contoso.Publish", RegisteredPluginProject("Contoso.Publish"));

            _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty));

            Assert.NotEqual("AA==", Records("pluginassembly", "name", "Contoso.Publish").Single().GetAttributeValue<string>("content"));
        }

        [Fact]
        public void BuildAndPublish_OfAProjectThatDoesNotBuild_SaysSo_AndLeavesTheAssembly()
        {
            ProjectMenuCommandLogic commands = Start("Contoso.Unbuilt", RegisteredPluginProject("Contoso.Unbuilt", "class Broken {"));
            var messages = new List<string>();

            _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty), Record(messages));

            Assert.Contains(messages, m => m.Contains("could not be published"));
            Assert.Equal("AA==", Records("pluginassembly", "name", "Contoso.Unbuilt").Single().GetAttributeValue<string>("content"));
        }

        [Fact]
        public void BuildAndPublish_OfAProjectWhoseFirstBeforeBuildTargetFails_SaysSo_AndLeavesTheAssembly()
        {
            Project project = RegisteredPluginProject("Contoso.Targets");
            string file = _solution.Folder.File("Contoso.Targets/Contoso.Targets.csproj");
            File.WriteAllText(file, File.ReadAllText(file).Replace("</Project>", "  <Target Name=\"XRMTK_BeforeBuild\">\n    <Error Text=\"Not ready.\" />\n  </Target>\n  <Target Name=\"CRMSM_BeforeBuild\" />\n</Project>"));
            ProjectMenuCommandLogic commands = Start("Contoso.Targets", project);
            var messages = new List<string>();

            _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty), Record(messages));

            Assert.Contains(messages, m => m.Contains("could not be published"));
            Assert.Equal("AA==", Records("pluginassembly", "name", "Contoso.Targets").Single().GetAttributeValue<string>("content"));
        }

        [Fact]
        public void BuildAndPublish_MergedByAnILMergeThatWritesManyErrors_SaysSo_AndLeavesTheAssembly()
        {
            Project project = RegisteredPluginProject("Contoso.Merged");
            project.GetProjectSettings<PluginSettings>().UseILMerge = true;
            string ilMerge = Path.Combine(WelveLio.Common.Helpers.FileHelper.XrmToolkitDataDirectory, "ILMerge", "ILMerge.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(ilMerge));
            File.WriteAllText(ilMerge, "#!/bin/sh\nhead -c 200000 /dev/zero | tr '\\0' x >&2\nexit 1\n");
            System.Diagnostics.Process.Start("chmod", "+x " + ilMerge).WaitForExit();
            try
            {
                ProjectMenuCommandLogic commands = Start("Contoso.Merged", project);
                var messages = new List<string>();

                _solution.Run(() => commands.BuildAndPublish_Clicked(null, EventArgs.Empty), Record(messages));

                Assert.Contains(messages, m => m.Contains("could not be published"));
                Assert.Equal("AA==", Records("pluginassembly", "name", "Contoso.Merged").Single().GetAttributeValue<string>("content"));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(ilMerge), true);
            }
        }

        [Fact]
        public void EditProject_OfARegisteredPluginProject_SavesItsSettings_AndUpdatesTheAssembly()
        {
            ProjectMenuCommandLogic commands = Start("Contoso.Edit", RegisteredPluginProject("Contoso.Edit"));

            _solution.Run(() => commands.EditProject_Clicked(null, EventArgs.Empty), f =>
            {
                if (f.Text != "Update Assembly")
                    return false;
                WinForms.Find<Control>(f, "MemoEditDescription").Text = "Contoso's plug-ins";
                WinForms.Find<DevExpress.XtraEditors.CheckEdit>(f, "CheckEditCopyAttributes").Checked = true;
                return LinkedSolution.Press(f, "Update");
            });

            Assert.Equal("Contoso's plug-ins", Records("pluginassembly", "name", "Contoso.Edit").Single().GetAttributeValue<string>("description"));
            Assert.Contains("\"CopyAttributes\": true", File.ReadAllText(_xrmFile.FileName));
        }

        [Fact]
        public void AddProject_OfASilverlightProject_BuildsItsXap_AndCreatesItsWebResourceInCrm()
        {
            AddSilverlightProject("Contoso.Maps");
            ProjectMenuCommandLogic commands = Start("Contoso.Maps");

            _solution.Run(() => commands.AddProject_Clicked(null, EventArgs.Empty), f => f.GetType().Name == "frmAddCRMFile" && FinishWizard(f));

            Entity xap = Records("webresource", "webresourcetype", 8).Single(w => w.GetAttributeValue<string>("name").Contains("Contoso.Maps"));
            Assert.StartsWith("UEsD", xap.GetAttributeValue<string>("content"));
            Assert.Contains(xap.Id.ToString(), File.ReadAllText(_xrmFile.FileName));
        }

        [Fact]
        public void EditProject_OfALinkedSilverlightProject_UpdatesItsWebResourceInCrm()
        {
            Guid xap = Service.Create(new Entity("webresource") { ["name"] = "new_/Contoso.Viewer.xap", ["displayname"] = "Viewer", ["webresourcetype"] = new OptionSetValue(8), ["content"] = "UEs=" });
            AddSilverlightProject("Contoso.Viewer");
            ProjectMenuCommandLogic commands = Start("Contoso.Viewer", new Project { Name = "Contoso.Viewer.csproj", ProjectSettings = new SilverlightSettings { CrmId = xap } });

            _solution.Run(() => commands.EditProject_Clicked(null, EventArgs.Empty));
            Form form = null;
            LinkedSolution.WaitUntil(() => (form = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.Text == "Edit Viewer" && !WinForms.IsLoading(f)))) != null);
            _vs.Host.Invoke(() => WinForms.Find<Control>(form, "TextEditDisplayName").Text = "Contoso Viewer");
            _vs.Host.Invoke(() => LinkedSolution.Press(form, "OK"));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => !form.Visible));

            Assert.Equal("Contoso Viewer", Service.Retrieve("webresource", xap, new ColumnSet("displayname")).GetAttributeValue<string>("displayname"));
        }

        [Fact]
        public void AddNewPluginOrWorkflow_WritesThePluginClassForTheStepChosen_IntoTheProject()
        {
            AddPluginProject("Contoso.Steps");
            Form wizard = NewClassWizard(Start("Contoso.Steps"));
            var messages = new List<string>();

            _solution.Run(() => _vs.Host.Invoke(() =>
            {
                FinishWizard(wizard);
                WinForms.Find<Control>(wizard, "textEditClassName").Text = "AccountCreate";
                FinishWizard(wizard, "Create", "account");
                return System.Threading.Tasks.Task.CompletedTask;
            }), Record(messages));

            Assert.Equal(new[] { "Give the class a name." }, messages);
            string code = File.ReadAllText(_solution.Folder.File("Contoso.Steps/AccountCreate.cs"));
            Assert.Contains("Runs on Create of account, Pre-operation, Synchronous.", code);
            Assert.Contains("public class AccountCreate : PluginBase", code);
            Assert.True(File.Exists(_solution.Folder.File("Contoso.Steps/PluginBase.cs")));
            Assert.Contains("PluginBase.cs", File.ReadAllText(_xrmFile.FileName));
        }

        [Fact]
        public void AddNewPluginOrWorkflowToFolder_WritesTheWorkflowClassIntoTheFolder()
        {
            AddPluginProject("Contoso.Flows");
            Directory.CreateDirectory(_solution.Folder.File("Contoso.Flows/Activities"));
            File.WriteAllText(_solution.Folder.File("Contoso.Flows/Activities/Notes.txt"), "Workflow activities.\n");
            ProjectMenuCommandLogic commands = Start("Contoso.Flows");
            _vs.Host.Invoke(() => _vs.Host.Dte.Select(_vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Contoso.Flows/Activities"))));

            Form wizard = NewClassWizard(commands);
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

        private IOrganizationService Service => _crm.ConnectAsync().GetAwaiter().GetResult();

        /// <summary>
        /// Loads the package, links the solution (its web project and the projects given, new items going to the
        /// solution Contoso Core), opens it, logs on and selects the project; the project menu's commands.
        /// </summary>
        private ProjectMenuCommandLogic Start(string selected, params Project[] projects)
        {
            _controller = _vs.LoadPackage();
            _xrmFile = _solution.Link();
            CrmOrganization organization = _xrmFile.Organizations.Single();
            organization.SelectedSolution = new CrmSolution { Id = new Guid("992511bc-d3a8-4ae5-af36-8ee602d2fb29"), LogicalName = "solution", Name = "Contoso Core", UniqueName = "ContosoCore" };
            Array.ForEach(projects, organization.AddProject);
            _xrmFile.Save();
            _solution.OpenAndLogOn(_controller);
            _vs.Host.Invoke(() => _vs.Host.Dte.Select(_vs.Host.Dte.Solution.AllProjects.Single(p => p.Name == selected)));
            return _controller.MenuCommandLogic.ProjectMenuCommands;
        }

        /// <summary>
        /// An answer that records the text of each message box (which is then closed).
        /// </summary>
        private static Func<Form, bool> Record(List<string> messages) => form =>
        {
            if (LinkedSolution.MessageText(form) is string text && !messages.Contains(text))
                messages.Add(text);
            return false;
        };

        /// <summary>
        /// The records of the entity in the CRM stand-in whose attribute has the value.
        /// </summary>
        private List<Entity> Records(string entity, string attribute, object value)
        {
            var query = new QueryExpression(entity) { ColumnSet = new ColumnSet(true) };
            query.Criteria.AddCondition(attribute, ConditionOperator.Equal, value);
            return Service.RetrieveMultiple(query).Entities.ToList();
        }

        /// <summary>
        /// Once the add-items form has loaded its items, ticks those of the names its Name column shows, as a click on
        /// their check boxes does, and adds them to the project; the captions of the columns shown go to the columns'
        /// answer.
        /// </summary>
        private static bool AddItems(Form form, Action<string[]> columns, params string[] names)
        {
            var tree = WinForms.Find<DevExpress.XtraTreeList.TreeList>(form, "TreeListResources");
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> nodes = Nodes(form, names);
            if (nodes.Count < names.Length)
                return false;
            columns(tree.Columns.Where(c => c.Visible).Select(c => c.Caption).ToArray());
            MethodInfo click = typeof(DevExpress.XtraTreeList.TreeList).GetMethod("UserCheck", BindingFlags.Instance | BindingFlags.NonPublic);
            nodes.ForEach(node => click.Invoke(tree, new object[] { node }));
            return LinkedSolution.Press(form, "Add to Project");
        }

        /// <summary>
        /// The nodes of the add-items form's tree whose Name column shows one of the names.
        /// </summary>
        private static List<DevExpress.XtraTreeList.Nodes.TreeListNode> Nodes(Form form, string[] names)
        {
            var nodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            void Find(DevExpress.XtraTreeList.Nodes.TreeListNodes level)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in level)
                {
                    if (names.Contains(node.GetValue("Name") as string))
                        nodes.Add(node);
                    Find(node.Nodes);
                }
            }
            Find(WinForms.Find<DevExpress.XtraTreeList.TreeList>(form, "TreeListResources").Nodes);
            return nodes;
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
        /// Once the wizard has loaded, goes through its pages (choosing the step's message and entity on its page)
        /// and finishes; false while it loads.
        /// </summary>
        private static bool FinishWizard(Form wizard, string message = null, string entity = null)
        {
            var wizardControl = WinFormsDriver.Find<DevExpress.XtraWizard.WizardControl>(wizard);
            if (WinForms.IsLoading(wizard))
                return false;
            wizardControl.SelectedPage = wizardControl.Pages[0];
            for (int page = 0; page < 3 && wizard.Visible && !WinForms.IsLoading(wizard); page++)
            {
                if (message != null && wizardControl.SelectedPage.Name == "wizardPageStep")
                {
                    Choose(WinForms.Find<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpEditMessage"), "Name", message);
                    Choose(WinForms.Find<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpEditPrimaryEntity"), "LogicalName", entity);
                }
                LinkedSolution.Press(wizard, wizardControl.SelectedPage == wizardControl.Pages[wizardControl.Pages.Count - 1] ? wizardControl.FinishText : wizardControl.NextText);
            }
            return true;
        }

        private static void Choose(DevExpress.XtraEditors.LookUpEdit lookUp, string property, string value) =>
            lookUp.EditValue = ((System.Collections.IEnumerable)lookUp.Properties.DataSource).Cast<object>().Single(o => (string)o.GetType().GetProperty(property).GetValue(o) == value);

        /// <summary>
        /// A plug-in project whose assembly is registered in the CRM stand-in (with an empty content); its link.
        /// </summary>
        private Project RegisteredPluginProject(string name, string code = Plugin)
        {
            AddPluginProject(name, code);
            var settings = new PluginSettings();
            settings.PluginAssembly.Id = Service.Create(new Entity("pluginassembly") { ["name"] = name, ["version"] = "1.0.0.0", ["content"] = "AA==", ["isolationmode"] = new OptionSetValue(2), ["sourcetype"] = new OptionSetValue(0) });
            return new Project { Name = name + ".csproj", ProjectSettings = settings };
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
    }
}
