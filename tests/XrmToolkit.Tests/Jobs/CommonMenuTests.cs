using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Common.UI.Forms;
using WelveLio.Common.ProxyClasses;
using WelveLio.Controllers;
using WelveLio.UI.Controls;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The common menu commands of the solution and project menus, run through their handlers in the package loaded
    /// by the Visual Studio stand-in on a solution linked to the CRM stand-in.
    /// </summary>
    [Collection("WinForms")]
    public sealed class CommonMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;
        private readonly IOrganizationService _service;

        public CommonMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
            _service = crm.ConnectAsync().GetAwaiter().GetResult();
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void ChangeOrganization_LogsOn_DropsLinksToMissingFilesAndRecords_AndRefreshesTheOrganization()
        {
            Guid a = CreateWebResource("a.js", "var a = 0;");
            VisualStudioEventController controller = _solution.LoadPackage();
            _solution.Link(
                new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" },
                new JavaScriptWebResource { CrmId = Guid.NewGuid(), RelativeFilePath = @"scripts\b.js" },
                new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\gone.js" });
            _solution.Open();
            _vs.Host.Invoke(() => Application.OpenForms.OfType<frmConnectToOrganization>().Single().Close());
            Assert.True(_solution.IsVisible(295));

            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.ChangeOrganization_Clicked(null, EventArgs.Empty), form => form is frmConnectToOrganization);
            _solution.LogOn(controller);
            LinkedSolution.WaitUntil(() => controller.CurrentOrganization.AllFiles.Count == 1);

            CrmOrganization organization = XrmToolkitFile.Load(_solution.Folder.File("Contoso.xrm"), new XrmToolkitFile()).Organizations.Single();
            Assert.Equal(@"scripts\a.js", organization.AllFiles.Single().RelativeFilePath);
            Assert.Equal("Contoso Ltd", organization.OrganizationDisplayName);
            Assert.True(File.Exists(_solution.Folder.File("Contoso.xrm.cache")));
        }

        [Fact]
        public void CommonCommands_OnAProjectOfAnUnlinkedSolution_AreHidden()
        {
            _solution.LoadPackage();
            _solution.Open();
            Select(_vs.Host.Dte.Solution.AllProjects.Single());

            Assert.All(new[] { 295, 279, 313, 320, 328, 296 }, command => Assert.False(_solution.IsVisible(command), command.ToString()));
        }

        [Fact]
        public void DownloadFromCrm_RewritesLinkedFilesOfTheSolution_ProjectAndItem()
        {
            Guid a = CreateWebResource("a.js", "var fromCrm = 1;");
            Guid form = _service.Create(new Entity("systemform")
            {
                ["name"] = "Main", ["type"] = new OptionSetValue(2), ["objecttypecode"] = "account",
                ["formxml"] = "<form><tabs><tab name=\"general\"><control id=\"name\" datafieldname=\"name\" /></tab></tabs></form>"
            });
            WriteFiles("Web/Proxy Classes/Account.cs", "Web/typings/account.ts");
            VisualStudioEventController controller = _solution.Start(
                new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" },
                new ProxyFile { EntityLogicalName = "account", Version = 6, RelativeFilePath = @"Proxy Classes\Account.cs" },
                new TypeScriptIntellisenseFile { CrmId = form, EntityLogicalName = "account", IntellisenseVersion = 6, RelativeFilePath = @"typings\account.ts" });
            void Download(Func<Form, bool> answer) => _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.DownloadFromCRM_Clicked(null, EventArgs.Empty), answer);

            Select(_vs.Host.Dte.Solution);
            Download(form => LinkedSolution.Press(form, "Yes"));
            Assert.Equal("var fromCrm = 1;", File.ReadAllText(_solution.Folder.File("Web/scripts/a.js")));
            Assert.Contains("class Account", File.ReadAllText(_solution.Folder.File("Web/Proxy Classes/Account.cs")));
            Assert.Contains("getAttribute(\"name\")", File.ReadAllText(_solution.Folder.File("Web/typings/account.ts")));
            Assert.NotNull(_vs.Host.Invoke(() => _vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Web/TypeScript/Intellisense Files/con_category.ts"))));
            Assert.Contains(controller.CurrentOrganization.AllFiles, f => f is TypeScriptEnumIntellisenseFile e && e.OptionSetName == "con_category");

            // The project and a selected item share the path; declining the confirmation of a project changes nothing.
            WriteFiles("Web/scripts/a.js");
            Select(_vs.Host.Dte.Solution.AllProjects.Single());
            Download(form => LinkedSolution.Press(form, "No"));
            Assert.Equal("// old", File.ReadAllText(_solution.Folder.File("Web/scripts/a.js")));
            Select(_vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Web/scripts/a.js")));
            Download(form => false);
            Assert.Equal("var fromCrm = 1;", File.ReadAllText(_solution.Folder.File("Web/scripts/a.js")));
        }

        [Fact]
        public void UpdateAllLinkedItems_OfAProject_SendsAndPublishesThem_AndReportsTheOneThatFailed()
        {
            Guid a = CreateWebResource("a.js", "var old = 0;");
            Guid b = CreateWebResource("b.js", "var old = 0;");
            VisualStudioEventController controller = _solution.Start(
                new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" },
                new JavaScriptWebResource { CrmId = b, RelativeFilePath = @"scripts\b.js" });
            File.Delete(_solution.Folder.File("Web/scripts/b.js"));
            string error = null;

            Select(_vs.Host.Dte.Solution.AllProjects.Single());
            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.UpdateAllLinkedItems_Clicked(null, EventArgs.Empty),
                form => (error = error ?? LinkedSolution.MessageText(form)) == null);

            Assert.Contains("var a = 1;", Content(_crm.Organization.FindPublished("webresource", a)));
            Assert.Contains("var old = 0;", Content(_service.Retrieve("webresource", b, new ColumnSet("content"))));
            Assert.Contains("b.js", error);
        }

        [Fact]
        public void UpdateAllLinkedItems_OfTheSolution_SendsThemWithoutPublishing_AndSaysSo()
        {
            Guid a = CreateWebResource("a.js", "var old = 0;");
            VisualStudioEventController controller = _solution.Start(new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" });

            Select(_vs.Host.Dte.Solution);
            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.UpdateAllLinkedItems_Clicked(null, EventArgs.Empty));

            Assert.Contains("var a = 1;", Content(_service.Retrieve("webresource", a, new ColumnSet("content"))));
            Assert.Null(_crm.Organization.FindPublished("webresource", a));
            Assert.EndsWith("updated in CRM.", _vs.Host.Invoke(() => _vs.Host.Dte.StatusBar.Text));
        }

        [Fact]
        public void UpdateAllLinkedItemsAndPublishAll_OfTheSolution_SendsTheItemsAndPublishesAll()
        {
            Guid a = CreateWebResource("a.js", "var old = 0;");
            Guid notLinked = CreateWebResource("c.js", "var c = 3;");
            VisualStudioEventController controller = _solution.Start(new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" });

            Select(_vs.Host.Dte.Solution);
            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.UpdateAllLinkedItemsAndPublishAll_Clicked(null, EventArgs.Empty));

            Assert.Contains("var a = 1;", Content(_crm.Organization.FindPublished("webresource", a)));
            Assert.Contains("var c = 3;", Content(_crm.Organization.FindPublished("webresource", notLinked)));
        }

        [Fact]
        public void LinkItemsToCrm_CreatesRecordsForNewFiles_LinksTheOthersToExistingOnes_AndAddsThemToTheSolution()
        {
            // A CRM assets project: content only.
            File.WriteAllText(_solution.Folder.File("Web/Web.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><EnableDefaultCompileItems>false</EnableDefaultCompileItems></PropertyGroup></Project>");
            Guid b = CreateWebResource("b.js", "var old = 0;", "con_/scripts/b.js");
            VisualStudioEventController controller = _solution.Start();
            controller.CurrentOrganization.SelectedSolution = new CrmSolution { Id = new Guid("992511bc-d3a8-4ae5-af36-8ee602d2fb29"), Name = "Contoso Core", UniqueName = "ContosoCore" };

            Form linkForm = OpenLinkItemsToCrm(controller);
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<CheckEdit>(linkForm, "checkEditUpdateAndPublish").Checked = true;
                WinForms.Find<CheckEdit>(linkForm, "checkEditAddItemsToCurrentSolution").Checked = true;
                LinkedSolution.Press(linkForm, "Link");
            });
            string results = null;
            LinkedSolution.WaitUntil(() => (results = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().Select(LinkedSolution.MessageText).FirstOrDefault(t => t != null))) != null);

            Assert.Contains("Total Linked to Existing Items: 1", results);
            Assert.Contains("Total Created in CRM: 1", results);
            FileBase[] linked = controller.CurrentOrganization.AllFiles.OrderBy(f => f.Name).ToArray();
            Assert.Equal(b, linked[1].CrmId);
            Assert.Contains("var b = 2;", Content(_crm.Organization.FindPublished("webresource", b)));
            Entity created = _service.Retrieve("webresource", linked[0].CrmId, new ColumnSet("name", "content"));
            Assert.Equal("con_/scripts/a.js", created.GetAttributeValue<string>("name"));
            Assert.Contains("var a = 1;", Content(created));
            Assert.Contains(_crm.Organization.All("solutioncomponent"), c => c.GetAttributeValue<Guid>("objectid") == linked[0].CrmId);
        }

        [Fact]
        public void LinkItemsToCrm_OfAnOrganizationWithNoSolutionSelected_ListsTheFilesToLink()
        {
            File.WriteAllText(_solution.Folder.File("Web/Web.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><EnableDefaultCompileItems>false</EnableDefaultCompileItems></PropertyGroup></Project>");
            VisualStudioEventController controller = _solution.Start();
            Assert.Null(controller.CurrentOrganization.SelectedSolution);

            OpenLinkItemsToCrm(controller);
        }

        [Fact]
        public void EditPluginsAndSteps_OfAPluginProject_RegistersAStepAndItsImage_EditsThePluginAndImage_DisablesAndEnablesTheStep_AndUnregistersIt()
        {
            CrmServer.MonoWinFormsFix.Apply();
            Guid assembly = _crm.Organization.Data.PluginAssemblies.Single().Id;
            VisualStudioEventController controller = _solution.LoadPackage();
            var xrmFile = _solution.Link();
            xrmFile.Organizations.Single().Projects.Single().ProjectSettings = new PluginSettings { PluginAssembly = { Id = assembly } };
            xrmFile.Save();
            _solution.OpenAndLogOn(controller);
            Select(_vs.Host.Dte.Solution.AllProjects.Single());

            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.EditPluginsAndSteps_Clicked(null, EventArgs.Empty));
            PluginsControl plugins = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().SelectMany(WinFormsDriver.Descendants).OfType<PluginsControl>().Single());
            TreeList tree = WinForms.Find<TreeList>(plugins, "TreeListCustomAssemblies");
            Assert.Equal(3, _vs.Host.Invoke(() => Nodes(tree.Nodes).Count(n => n.GetValue("MessageName") != null)));

            bool chosen = false;
            Click(plugins, "Contoso.Plugins.AccountPlugin", "Register Step", form =>
            {
                if (!(form is frmEditStep) || WinForms.IsLoading(form))
                    return false;
                if (!chosen)
                {
                    PluginStepTests.Choose<EntityMetadata>(form, "LookUpEditEntity", e => e.LogicalName == "account");
                    PluginStepTests.Choose<SdkMessage>(form, "LookUpEditMessage", m => m.Name == "Create");
                    return !(chosen = true);
                }
                return WinForms.Find<Button>(form, "SimpleButtonRegister").Enabled && LinkedSolution.Press(form, "Register in CRM");
            });
            Entity step = null;
            LinkedSolution.WaitUntil(() => (step = _crm.Organization.All("sdkmessageprocessingstep").SingleOrDefault(s => s.GetAttributeValue<string>("name") == "Create - Account - Post Operation")) != null);
            Click(plugins, "Create - Account - Post Operation", "Register Image", form => Update(form, f =>
            {
                WinForms.Find<CheckEdit>(f, "CheckEditPostImage").Checked = true;
                WinForms.Find<Control>(f, "TextEditImageName").Text = "PostImage";
                WinForms.Find<Control>(f, "TextEditImageEntityAlias").Text = "account";
            }));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => Nodes(tree.Nodes).Any(n => (string)n.GetValue("Name") == "PostImage")));
            Assert.Contains(_crm.Organization.All("sdkmessageprocessingstepimage"), i => i.GetAttributeValue<EntityReference>("sdkmessageprocessingstepid")?.Id == step.Id);
            // An image is edited in its step's form.
            Click(plugins, "PostImage", "Edit Image", form => Update(form, f => WinForms.Find<Control>(f, "MemoEditDescription").Text = "Audited"));
            LinkedSolution.WaitUntil(() => _crm.Organization.Find("sdkmessageprocessingstep", step.Id).GetAttributeValue<string>("description") == "Audited");
            // A plug-in registered from the window takes the friendly name typed in Edit Plugin; Cancel leaves it.
            Click(plugins, "Contoso.Plugins.AccountPlugin", "Register Plugin", form => Type(form, "Contoso.Plugins.LeadPlugin", "OK"));
            Entity type = null;
            LinkedSolution.WaitUntil(() => (type = _crm.Organization.All("plugintype").SingleOrDefault(t => t.GetAttributeValue<string>("typename") == "Contoso.Plugins.LeadPlugin")) != null
                && _vs.Host.Invoke(() => Nodes(tree.Nodes).Any(n => (string)n.GetValue("Name") == "Contoso.Plugins.LeadPlugin")));
            Click(plugins, "Contoso.Plugins.LeadPlugin", "Edit Plugin", form => Type(form, "Lead Plugin", "Cancel"));
            Assert.Equal(type.GetAttributeValue<string>("friendlyname"), _crm.Organization.Find("plugintype", type.Id).GetAttributeValue<string>("friendlyname"));
            Click(plugins, "Contoso.Plugins.LeadPlugin", "Edit Plugin", form => Type(form, "Lead Plugin", "OK"));
            LinkedSolution.WaitUntil(() => _crm.Organization.Find("plugintype", type.Id).GetAttributeValue<string>("friendlyname") == "Lead Plugin");

            Click(plugins, "Create - Account - Post Operation", "Disable Step/s");
            LinkedSolution.WaitUntil(() => _crm.Organization.Find("sdkmessageprocessingstep", step.Id).GetAttributeValue<OptionSetValue>("statecode")?.Value == 1);
            Click(plugins, "Create - Account - Post Operation", "Enable Step/s");
            LinkedSolution.WaitUntil(() => _crm.Organization.Find("sdkmessageprocessingstep", step.Id).GetAttributeValue<OptionSetValue>("statecode")?.Value == 0);

            // Declining the confirmation unregisters nothing; confirming unregisters the step and its image.
            Click(plugins, "Create - Account - Post Operation", "Unregister", form => LinkedSolution.Press(form, "No"));
            Assert.NotNull(_crm.Organization.Find("sdkmessageprocessingstep", step.Id));
            Click(plugins, "Create - Account - Post Operation", "Unregister", form => LinkedSolution.Press(form, "Yes"));
            LinkedSolution.WaitUntil(() => _crm.Organization.Find("sdkmessageprocessingstep", step.Id) == null);
            Assert.DoesNotContain(_crm.Organization.All("sdkmessageprocessingstepimage"), i => i.GetAttributeValue<EntityReference>("sdkmessageprocessingstepid")?.Id == step.Id);
        }

        /// <summary>
        /// Once the step's form has loaded, makes the change and updates the step in CRM.
        /// </summary>
        private static bool Update(Form form, Action<Form> change)
        {
            if (!(form is frmEditStep) || WinForms.IsLoading(form) || !WinForms.Find<Button>(form, "SimpleButtonRegister").Enabled)
                return false;
            change(form);
            return LinkedSolution.Press(form, "Update in CRM");
        }

        /// <summary>
        /// Types the text in the text input form and presses its button.
        /// </summary>
        private static bool Type(Form form, string text, string button)
        {
            WinForms.Find<Control>(form, "textEditValue").Text = text;
            return LinkedSolution.Press(form, button);
        }

        private static IEnumerable<TreeListNode> Nodes(IEnumerable<TreeListNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToList();

        /// <summary>
        /// Clicks the node of the name in the registrations' tree, then the ribbon's button of the caption once the
        /// registrations shown show and enable it, as the user does; the answers take the windows the command shows.
        /// </summary>
        private void Click(PluginsControl plugins, string node, string caption, params Func<Form, bool>[] answers)
        {
            ToolStripItem button = null;
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() =>
            {
                TreeList tree = WinForms.Find<TreeList>(plugins, "TreeListCustomAssemblies");
                tree.FocusedNode = Nodes(tree.Nodes).FirstOrDefault(n => (string)n.GetValue("Name") == node) ?? tree.FocusedNode;
                button = WinFormsDriver.Descendants(plugins).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripItem>()).FirstOrDefault(i => i.Text == caption && i.Enabled && i.Available);
                return !WinForms.IsLoading(plugins) && button != null;
            }));
            _solution.Run(() => { button.PerformClick(); return Task.CompletedTask; }, answers);
        }

        private void WriteFiles(params string[] paths)
        {
            foreach (string path in paths)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_solution.Folder.File(path)));
                File.WriteAllText(_solution.Folder.File(path), "// old");
            }
        }

        private Guid CreateWebResource(string name, string content, string crmName = null)
        {
            return _service.Create(new Entity("webresource")
            {
                ["name"] = crmName ?? "new_/" + Guid.NewGuid().ToString("N") + "/" + name,
                ["displayname"] = name,
                ["webresourcetype"] = new OptionSetValue(3),
                ["ishidden"] = new BooleanManagedProperty(false),
                ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(content))
            });
        }

        private static string Content(Entity webResource) => LinkedSolution.Content(webResource);

        private void Select(object item) => _vs.Host.Invoke(() => _vs.Host.Dte.Select(item));

        /// <summary>
        /// Runs Link Items to CRM on the solution's project and waits until its window lists the files to link.
        /// </summary>
        private Form OpenLinkItemsToCrm(VisualStudioEventController controller)
        {
            Select(_vs.Host.Dte.Solution.AllProjects.Single());
            _solution.Run(() => controller.MenuCommandLogic.CommonMenuCommands.LinkItemsToCrm_Clicked(null, EventArgs.Empty), form => form.GetType().Name == "frmLinkItemsToCrm");
            Form linkForm = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmLinkItemsToCrm"));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<TreeList>(linkForm, "treeListItemsToLink").DataSource != null));
            return linkForm;
        }

    }
}
