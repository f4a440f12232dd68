using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Controllers;
using WelveLio.UI.Menus;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The item and document-tab commands (ItemMenuCommandLogic) run through their handlers on a linked solution.
    /// </summary>
    [Collection("WinForms")]
    public sealed class ItemMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private static readonly Guid ContextCommands = new Guid("e1141f95-0537-435b-b3c3-722992c95977");

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;
        private readonly IOrganizationService _service;

        public ItemMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
            _service = crm.ConnectAsync().GetAwaiter().GetResult();
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void AddFileToCrm_CreatesTheWebResourceInTheChosenSolution_AndLinksTheFile_UnlessCancelled()
        {
            VisualStudioEventController controller = _solution.Start();
            Select("Web/scripts/b.js");
            _solution.Run(() => Items(controller).AddFileToCRM_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Cancel"));
            Assert.Empty(LinkedFiles(controller));

            _solution.Run(() => Items(controller).AddFileToCRM_Clicked(null, EventArgs.Empty), form =>
            {
                LookUpEdit solutions = form.GetType().Name == "frmAddCRMFile" ? WinForms.Find<LookUpEdit>(form, "LookUpEditSolution") : null;
                if (solutions?.Properties.DataSource == null)
                    return false;
                solutions.EditValue = ((System.Collections.IEnumerable)solutions.Properties.DataSource).Cast<WelveLio.Common.ProxyClasses.Solution>().Single(s => s.Name == "ContosoCore");
                LinkedSolution.Press(form, "Next >");
                WinForms.Find<Control>(form, "TextEditName").Text = "";
                TypeKeys(WinForms.Find<Control>(form, "TextEditName"), "scripts/b*.js");
                return LinkedSolution.Press(form, "Finish");
            });

            FileBase file = Assert.Single(LinkedFiles(controller));
            Entity record = _service.Retrieve("webresource", file.CrmId, new ColumnSet("name", "content"));
            Assert.Equal("con_scripts/b.js", record.GetAttributeValue<string>("name"));
            Assert.Contains("b = 2", LinkedSolution.Content(record));
            Assert.Contains(_service.RetrieveMultiple(new QueryExpression("solutioncomponent") { ColumnSet = new ColumnSet("objectid") }).Entities,
                c => c.GetAttributeValue<Guid>("objectid") == file.CrmId);
            Assert.Contains(file.CrmId.ToString(), File.ReadAllText(controller.FileController.XrmToolkitFile.FileName), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Types the text in the editor's text box as the keyboard does: each key down, its character, its key up
        /// ('*' is the number pad's).
        /// </summary>
        private static void TypeKeys(Control editor, string text)
        {
            TextBox box = editor.Controls.OfType<TextBox>().Single();
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in text)
            {
                Keys key = char.IsLetter(c) ? Keys.A + (char.ToLower(c) - 'a') : c == '/' ? Keys.Oem2 : c == '.' ? Keys.OemPeriod : Keys.Multiply;
                foreach (var (message, value) in new[] { (0x100, (int)key), (0x102, (int)c), (0x101, (int)key) })
                    wndProc.Invoke(box, new object[] { Message.Create(box.Handle, message, (IntPtr)value, IntPtr.Zero) });
            }
        }

        [Fact]
        public void AddFileToCrm_LinksFilesToExistingRecords_AndSendsThemToCrmWhenAsked()
        {
            Guid css = _service.Create(new Entity("webresource") { ["name"] = "con_/styles/site.css", ["displayname"] = "site.css", ["webresourcetype"] = new OptionSetValue(2), ["content"] = "" });
            Entity sitemap = _service.RetrieveMultiple(new QueryExpression("sitemap") { ColumnSet = new ColumnSet("sitemapxml", "modifiedon") }).Entities.First();
            Directory.CreateDirectory(_solution.Folder.File("Web/styles"));
            File.WriteAllText(_solution.Folder.File("Web/styles/site.css"), "body { color: red; }");
            File.WriteAllText(_solution.Folder.File("Web/SiteMap.crmsitemap"), sitemap.GetAttributeValue<string>("sitemapxml"));
            VisualStudioEventController controller = _solution.Start();

            foreach (string path in new[] { "Web/styles/site.css", "Web/SiteMap.crmsitemap" })
            {
                Select(path);
                _solution.Run(() => Items(controller).AddFileToCRM_Clicked(null, EventArgs.Empty), LinkToExisting);
            }

            Assert.Equal(new[] { css, sitemap.Id }, LinkedFiles(controller).Select(f => f.CrmId));
            Assert.Contains(sitemap.Id.ToString(), File.ReadAllText(controller.FileController.XrmToolkitFile.FileName), StringComparison.OrdinalIgnoreCase);
            // The web resource is published; the sitemap, which the wizard does not publish, is updated.
            Assert.Contains("color: red", LinkedSolution.Content(_crm.Organization.FindPublished("webresource", css)));
            Assert.NotEqual(sitemap.GetAttributeValue<DateTime?>("modifiedon"), _service.Retrieve("sitemap", sitemap.Id, new ColumnSet("modifiedon")).GetAttributeValue<DateTime?>("modifiedon"));
        }

        [Fact]
        public void RemoveLinks_KeepsThemWhenDeclined_AndRemovesThemFromTheXrmToolkitFileWhenConfirmed()
        {
            VisualStudioEventController controller = _solution.Start(Script("a.js", "var a = 0;"), Script("b.js", "var b = 0;"));
            Select("Web/scripts/a.js", "Web/scripts/b.js");

            _solution.Run(() => Items(controller).RemoveLinkToCRM_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "No"));
            Assert.Equal(2, LinkedFiles(controller).Count);

            _solution.Run(() => Items(controller).RemoveLinkToCRM_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Yes"));
            Assert.Empty(LinkedFiles(controller));
            Assert.DoesNotContain("a.js", File.ReadAllText(controller.FileController.XrmToolkitFile.FileName));
        }

        [Fact]
        public void PublishActiveDocument_SavesItFirst_AndPublishesTheRecord_NotWhenTheSaveIsDeclined()
        {
            JavaScriptWebResource script = Script("a.js", "var a = 0;");
            VisualStudioEventController controller = _solution.Start(script);
            VisualStudio.DocumentObject document = _vs.Host.Invoke(() => _vs.Host.Dte.OpenDocument(_solution.Folder.File("Web/scripts/a.js")));
            document.Saved = false;
            OleMenuCommand publishDocument = Command(20993);

            _solution.Run(() => Items(controller).PublishToCRM_Clicked(publishDocument, EventArgs.Empty), form => LinkedSolution.Press(form, "No"));
            Assert.False(document.Saved);
            Assert.Contains("a = 0", Content(script.CrmId));

            _solution.Run(() => Items(controller).PublishToCRM_Clicked(publishDocument, EventArgs.Empty), form => LinkedSolution.Press(form, "Yes"));
            Assert.True(document.Saved);
            Assert.Contains("a = 1", Content(script.CrmId));
            Assert.Contains("a = 1", LinkedSolution.Content(_crm.Organization.FindPublished("webresource", script.CrmId)));
        }

        [Fact]
        public void LoadDefaultSitemap_OverwritesTheSitemapFileWithTheVersionsDefault_WhenConfirmed()
        {
            File.WriteAllText(_solution.Folder.File("Web/SiteMap.crmsitemap"), "<SiteMap><Area Id=\"Old\" /></SiteMap>");
            VisualStudioEventController controller = _solution.Start(new SitemapFile { CrmId = _service.RetrieveMultiple(new QueryExpression("sitemap")).Entities.First().Id, RelativeFilePath = "SiteMap.crmsitemap" });
            Select("Web/SiteMap.crmsitemap");

            _solution.Run(() => Items(controller).LoadDefaultSitemap_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "No"));
            Assert.Contains("Old", File.ReadAllText(_solution.Folder.File("Web/SiteMap.crmsitemap")));

            _solution.Run(() => Items(controller).LoadDefaultSitemap_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Yes"));
            XDocument sitemap = XDocument.Load(_solution.Folder.File("Web/SiteMap.crmsitemap"));
            Assert.Equal("SiteMap", sitemap.Root.Name.LocalName);
            Assert.DoesNotContain(sitemap.Descendants(), e => (string)e.Attribute("Id") == "Old");
            Assert.NotEmpty(sitemap.Root.Elements());
        }

        [Fact]
        public void EditItem_UpdatesTheRecordsDisplayName_AndPublishesIt()
        {
            JavaScriptWebResource script = Script("a.js", "var a = 0;");
            VisualStudioEventController controller = _solution.Start(script);
            Select("Web/scripts/a.js");

            _solution.Run(() => Items(controller).EditItem_Clicked(null, EventArgs.Empty), form => true);
            Form edit = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmEditCRMFile"));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<Control>(edit, "TextEditDisplayName").Text) == "a.js");
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<Control>(edit, "TextEditDisplayName").Text = "Script A";
                WinForms.Find<Button>(edit, "simpleButtonOK").PerformClick();
            });

            LinkedSolution.WaitUntil(() => _crm.Organization.FindPublished("webresource", script.CrmId)?.GetAttributeValue<string>("displayname") == "Script A");
        }

        [Fact]
        public void EditStepsAndImages_OfAPluginClass_ShowsItsAssemblysSteps_NotForAScript()
        {
            CrmServer.MonoWinFormsFix.Apply();
            File.WriteAllText(_solution.Folder.File("Web/AccountPlugin.cs"), "class AccountPlugin { }\n");
            JavaScriptWebResource script = Script("a.js", "var a = 0;");
            VisualStudioEventController controller = _solution.Start(script, new PluginTypeFile { CrmId = new Guid("4b2bd1c2-2922-4978-813e-b2d3a5e08ed3"), RelativeFilePath = "AccountPlugin.cs" });
            controller.FileController.XrmToolkitFile.Organizations.Single().Projects.Single().ProjectSettings =
                new PluginSettings { PluginAssembly = new PluginAssemblyRegistration { Id = new Guid("3723679e-2cf3-4c91-8e98-183850c5d7e2"), Name = "Contoso.Plugins" } };

            Select("Web/scripts/a.js");
            _solution.Run(() => Items(controller).EditStepsAndImagesItem_Clicked(null, EventArgs.Empty), form => true);
            Assert.DoesNotContain("Form", _solution.Shown);

            Select("Web/AccountPlugin.cs");
            _solution.Run(() => Items(controller).EditStepsAndImagesItem_Clicked(null, EventArgs.Empty), form => true);
            Control tree = _vs.Host.Invoke(() => WinForms.Find<Control>(Application.OpenForms.Cast<Form>().Single(f => f.Text == "XrmToolkit Plugins"), "TreeListCustomAssemblies"));
            string[] names = _vs.Host.Invoke(() => ((System.Collections.IEnumerable)((dynamic)tree).DataSource).Cast<object>()
                .Select(n => (string)n.GetType().GetProperty("Name").GetValue(n)).ToArray());
            Assert.Contains("Contoso.Plugins (1.0.0.0)", names);
            Assert.Contains("Contoso.Plugins.AccountPlugin: Update of account", names);
        }

        [Fact]
        public void CompareWithCrm_WritesTheCrmCopyToTheTempFolder_AndDiffsItWithTheFile_NotForAMissingFile()
        {
            File.WriteAllText(_solution.Folder.File("Web/scripts/c.ts"), "let c = 3;\n");
            JavaScriptWebResource script = Script("a.js", "var a = 0; // from CRM");
            VisualStudioEventController controller = _solution.Start(script, Script("c.ts", "var c = 0;", new TypeScriptWebResource()));
            int executed = _vs.Host.Dte.ExecutedCommands.Count;

            Select("Web/scripts/c.ts");
            _solution.Run(() => Items(controller).CompareToCRM_Clicked(Command(329), EventArgs.Empty));
            Assert.Contains("MessageBoxForm", _solution.Shown);
            Assert.Equal(executed, _vs.Host.Dte.ExecutedCommands.Count);

            Select("Web/scripts/a.js");
            _solution.Run(() => Items(controller).CompareToCRM_Clicked(Command(329), EventArgs.Empty));
            string tempFile = Path.Combine(Path.GetTempPath(), "a.FromCrm.js");
            Assert.Equal($"Tools.DiffFiles \"{tempFile}\" \"{_solution.Folder.File("Web/scripts/a.js")}\"", _vs.Host.Dte.ExecutedCommands.Last().Replace('\\', '/'));
            Assert.Contains("from CRM", File.ReadAllText(tempFile));
        }

        [Fact]
        public void ExecuteFetchXml_ShowsTheQuerysRecordsInTheResultsWindow()
        {
            _service.Create(new Entity("account") { ["name"] = "Fourth Coffee" });
            Directory.CreateDirectory(_solution.Folder.File("Web/queries"));
            File.WriteAllText(_solution.Folder.File("Web/queries/accounts.xml"),
                "<fetch><entity name=\"account\"><attribute name=\"name\" /><filter><condition attribute=\"name\" operator=\"eq\" value=\"Fourth Coffee\" /></filter></entity></fetch>");
            VisualStudioEventController controller = _solution.Start();
            Select("Web/queries/accounts.xml");

            _solution.Run(() => Items(controller).ExecuteFetchXmlStatement_Clicked(null, EventArgs.Empty), form => true);

            Form results = _vs.Host.Invoke(() => Application.OpenForms.Cast<Form>().Single(f => f.Text == "Fetch XML Results - accounts.xml"));
            LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<Control>(results, "labelControlStatus").Text).StartsWith("1 record"));
            var table = _vs.Host.Invoke(() => (System.Data.DataTable)((dynamic)WinForms.Find<Control>(results, "gridControlResults")).DataSource);
            Assert.Equal("Fourth Coffee", table.Rows[0]["name"]);
        }

        [Fact]
        public void ExecuteFetchXml_NotLoggedOn_AsksToLogOn_AndShowsNoResultsWhenTheLogonIsCancelled()
        {
            File.WriteAllText(_solution.Folder.File("Web/accounts.xml"), "<fetch><entity name=\"account\" /></fetch>");
            VisualStudioEventController controller = _solution.LoadPackage();
            _solution.Link();
            _solution.Open();
            Select("Web/accounts.xml");

            _solution.Run(() => Items(controller).ExecuteFetchXmlStatement_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Cancel"));

            Assert.Contains("frmConnectToOrganization", _solution.Shown);
            Assert.False(controller.FileController.IsLoggedOnToOrganization);
            Assert.DoesNotContain("Form", _solution.Shown);
        }

        /// <summary>
        /// Once the add-to-CRM wizard has loaded, links the file to the existing record it suggests in the default
        /// solution, to be sent to CRM after linking, through the item's properties page.
        /// </summary>
        private static bool LinkToExisting(Form form)
        {
            LookUpEdit solutions = form.GetType().Name == "frmAddCRMFile" ? WinForms.Find<LookUpEdit>(form, "LookUpEditSolution") : null;
            if (solutions?.Properties.DataSource == null)
                return false;
            WinForms.Find<RadioGroup>(form, "RadioGroupFileType").EditValue = "Existing";
            solutions.EditValue = ((System.Collections.IEnumerable)solutions.Properties.DataSource).Cast<WelveLio.Common.ProxyClasses.Solution>().Single(s => s.Name == "Default");
            LinkedSolution.Press(form, "Next >");
            WinForms.Find<BaseEdit>(form, "enumLookupEditLinkingAction").EditValue = WelveLio.UI.Forms.frmAddCRMFile.eLinkAction.PublishToCrm;
            LinkedSolution.Press(form, "Next >");
            return WinForms.Find<DevExpress.XtraWizard.WizardControl>(form, "wizardControl").SelectedPage.Text == "Item Properties" && LinkedSolution.Press(form, "Finish");
        }

        private static ItemMenuCommandLogic Items(VisualStudioEventController controller) => controller.MenuCommandLogic.ItemMenuCommands;

        private static OleMenuCommand Command(int id) => new OleMenuCommand((sender, e) => { }, new CommandID(ContextCommands, id));

        private static System.Collections.Generic.List<FileBase> LinkedFiles(VisualStudioEventController controller) =>
            controller.FileController.XrmToolkitFile.Organizations.Single().Projects.SelectMany(p => p.Files).ToList();

        /// <summary>Selects the items (paths in the solution folder) in Solution Explorer.</summary>
        private void Select(params string[] paths) => _vs.Host.Invoke(() =>
            _vs.Host.Dte.Select(paths.Select(p => ((DTE)_vs.Host.Dte.Proxy).Solution.FindProjectItem(_solution.Folder.File(p))).ToArray()));

        /// <summary>A script of the web project linked to a new web resource holding the content.</summary>
        private T Script<T>(string name, string content, T file) where T : FileBase
        {
            file.RelativeFilePath = @"scripts\" + name;
            file.CrmId = _service.Create(new Entity("webresource")
            {
                ["name"] = "new_/scripts/" + name + Guid.NewGuid().ToString("N"),
                ["displayname"] = name,
                ["webresourcetype"] = new OptionSetValue(3),
                ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(content))
            });
            return file;
        }

        private JavaScriptWebResource Script(string name, string content) => Script(name, content, new JavaScriptWebResource());

        private string Content(Guid webResourceId) => LinkedSolution.Content(_service.Retrieve("webresource", webResourceId, new ColumnSet("content")));
    }
}
