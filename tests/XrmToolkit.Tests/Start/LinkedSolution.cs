using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.VisualStudio.OLE.Interop;
using PRINETOR.Controls;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace XrmToolkit.Tests.Start
{
    /// <summary>
    /// A solution folder of a test (a web project with two scripts and a code file), the package loaded by the
    /// Visual Studio stand-in over it, and the user's part: opening the solution, logging on to the CRM stand-in,
    /// running a command's handler on the UI thread and answering the windows it shows.
    /// </summary>
    public sealed class LinkedSolution : IDisposable
    {
        private static readonly Guid ContextCommands = new Guid("e1141f95-0537-435b-b3c3-722992c95977");

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;

        public LinkedSolution(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            Directory.CreateDirectory(Folder.File("Web/scripts"));
            File.WriteAllText(Folder.File("Web/Web.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\">\n</Project>\n");
            File.WriteAllText(Folder.File("Web/scripts/a.js"), "var a = 1;\n");
            File.WriteAllText(Folder.File("Web/scripts/b.js"), "var b = 2;\n");
            File.WriteAllText(Folder.File("Web/Startup.cs"), "class Startup { }\n");
            File.WriteAllText(FileName, "Microsoft Visual Studio Solution File, Format Version 12.00\n"
                + "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Web\", \"Web\\Web.csproj\", \"{6F1D0A43-0000-0000-0000-000000000001}\"\nEndProject\n"
                + "Global\nEndGlobal\n");
        }

        public TempFolder Folder { get; } = new TempFolder();

        public string FileName => Folder.File("Contoso.sln");

        public VisualStudio.Host Host => _vs.Host;

        /// <summary>
        /// The windows the handlers run by <see cref="Run"/> showed, by the names of their types.
        /// </summary>
        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// Writes the solution's XrmToolkit file, linking the web project and its files to the CRM stand-in's
        /// organization.
        /// </summary>
        public WelveLio.ApplicationObjects.XrmToolkitFile Link(params FileBase[] files)
        {
            var xrmFile = new WelveLio.ApplicationObjects.XrmToolkitFile(null) { FileName = WelveLio.Common.Helpers.FileHelper.GetSuggestedXrmToolkitFileName(FileName) };
            var organization = new CrmOrganization { OrganizationURL = _crm.Organization.Url, UserFriendlyName = "Contoso" };
            xrmFile.AddOrganization(organization);
            var project = new Project { Name = "Web.csproj", ProjectSettings = new WebsiteSettings() };
            organization.AddProject(project);
            foreach (FileBase file in files)
            {
                project.AddFile(file);
            }
            xrmFile.Save();
            return xrmFile;
        }

        /// <summary>
        /// Adds a project <c>name/name.csproj</c> with the content to the solution file (before it opens); its path.
        /// </summary>
        public string AddProject(string name, string content)
        {
            string path = Folder.File($"{name}/{name}.csproj");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            File.WriteAllText(FileName, File.ReadAllText(FileName).Replace("\nGlobal\n", $"\nProject(\"{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}\") = \"{name}\", \"{name}\\{name}.csproj\", \"{{{Guid.NewGuid().ToString().ToUpperInvariant()}}}\"\nEndProject\nGlobal\n"));
            return path;
        }

        /// <summary>
        /// Loads the package; its controller.
        /// </summary>
        public VisualStudioEventController LoadPackage() => _vs.LoadPackage();

        /// <summary>
        /// Loads the package, links the web project's files, opens the solution and logs on; the controller.
        /// </summary>
        public VisualStudioEventController Start(params FileBase[] files)
        {
            VisualStudioEventController controller = LoadPackage();
            Link(files);
            OpenAndLogOn(controller);
            return controller;
        }

        public void Open() => _vs.Host.Invoke(() => _vs.Host.Dte.Solution.Open(FileName));

        /// <summary>
        /// Opens the linked solution and logs on as the administrator in the form that opening it shows (at once, or
        /// once a legacy file is migrated); waits until the controller has the organization's metadata.
        /// </summary>
        public void OpenAndLogOn(VisualStudioEventController controller)
        {
            Open();
            LogOn(controller);
        }

        /// <summary>
        /// Logs on as the administrator in the logon form that shows; waits until the controller has the
        /// organization's metadata and the logon's work (checking the links in CRM, saving the files) is done.
        /// </summary>
        public void LogOn(VisualStudioEventController controller)
        {
            frmConnectToOrganization form = null;
            WaitUntil(() => (form = _vs.Host.Invoke(() => Application.OpenForms.OfType<frmConnectToOrganization>().SingleOrDefault())) != null);
            WaitUntil(() => _vs.Host.Invoke(() => WinForms.Find<LookUpEdit>(form, "lookUpEditOrganization").Properties.DataSource != null));
            _vs.Host.Invoke(() =>
            {
                WinForms.Find<EnumRadioGroup>(form, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Credentials").PerformClick();
                WinForms.Find<Control>(form, "TextEditUserName").Text = _crm.Admin.UserName;
                WinForms.Find<Control>(form, "TextEditPassword").Text = _crm.Admin.Password;
                WinForms.Find<Button>(form, "simpleButtonLogon").PerformClick();
            });
            WaitUntil(() => controller.CurrentConnectionInfo != null && controller.CacheController.EntityMetadatas.Count > 0 && !_vs.Host.Busy);
        }

        /// <summary>
        /// Runs the handler on the UI thread, as a click on its command does, until its task ends. Each window it
        /// shows meanwhile is given to the answers in turn until one takes it (returns true); a window none takes
        /// is closed. The windows' type names go to <see cref="Shown"/>. A window whose answer throws is closed, and the
        /// error fails the run (on the UI thread it would stop the host's loop).
        /// </summary>
        public void Run(Func<Task> handler, params Func<Form, bool>[] answers)
        {
            var answered = new HashSet<Form>();
            Exception failed = null;
            System.Windows.Forms.Timer answerer = _vs.Host.Invoke(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList())
                    {
                        if (!Shown.Contains(form.GetType().Name))
                        {
                            Shown.Add(form.GetType().Name);
                        }
                        try
                        {
                            if (answers.Any(answer => answer(form)))
                            {
                                answered.Add(form);
                            }
                            else if (answers.Length == 0 || form.GetType().Name == "MessageBoxForm")
                            {
                                form.Close();
                            }
                        }
                        catch (Exception error)
                        {
                            failed = failed ?? error;
                            answered.Add(form);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                return timer;
            });
            try
            {
                // The UI thread's own loop runs the handler's work; a handler that never ends fails the test, as does one
                // whose modal window, shown before its first wait, no answer closes (the call holds until it closes: on a
                // thread of its own, not one of the pool, which the calls to CRM need).
                Task task = Task.Factory.StartNew(() => _vs.Host.Invoke(handler), TaskCreationOptions.LongRunning).Unwrap();
                WaitUntil(() => task.IsCompleted || failed != null, 180);
                if (failed != null)
                {
                    throw new InvalidOperationException("A window's answer failed: " + failed.Message, failed);
                }
                task.GetAwaiter().GetResult();
            }
            finally
            {
                _vs.Host.Invoke(() => answerer.Dispose());
            }
        }

        /// <summary>
        /// Whether Visual Studio shows the command after its BeforeQueryStatus ran: a context menu's, unless the
        /// command set is given.
        /// </summary>
        public bool IsVisible(int command, Guid? commandSet = null) =>
            (_vs.Host.Query(new CommandID(commandSet ?? ContextCommands, command)) & OLECMDF.OLECMDF_INVISIBLE) == 0;

        /// <summary>
        /// The content of a web resource record, decoded.
        /// </summary>
        public static string Content(Microsoft.Xrm.Sdk.Entity webResource) =>
            System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(webResource.GetAttributeValue<string>("content")));

        /// <summary>
        /// The text of a message box that Mono's WinForms shows.
        /// </summary>
        public static string MessageText(Form messageBox) =>
            messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(messageBox) as string;

        /// <summary>
        /// Clicks the button of the form (or message box) with the text; false when there is none.
        /// </summary>
        public static bool Press(Form form, string text)
        {
            Button button = WinFormsDriver.Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text && b.Visible);
            button?.PerformClick();
            return button != null;
        }

        /// <summary>
        /// Waits while the stand-in's UI thread works (its message loop runs the package's async work).
        /// </summary>
        public static void WaitUntil(Func<bool> condition, int timeoutSeconds = 60)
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
        /// Closes the windows left open, the solution and the package; deletes the folder.
        /// </summary>
        public void Dispose()
        {
            _vs.Host.Invoke(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A tool window only hides when it is closed: its package goes, so it goes too.
                    form.Close();
                    form.Dispose();
                }
            });
            _vs.ClosePackage();
            Folder.Dispose();
        }
    }
}
