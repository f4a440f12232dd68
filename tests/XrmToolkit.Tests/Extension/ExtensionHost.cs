using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.OLE.Interop;
using VisualStudio;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;

namespace XrmToolkit.Tests.Extension
{
    /// <summary>
    /// The package loaded in the Visual Studio stand-in, with its settings (and licence) in a folder of the test's
    /// own: the program's data folder is the test's while it runs.
    /// </summary>
    public sealed class ExtensionHost : IDisposable
    {
        public static readonly Guid GlobalCommands = new Guid("151fdfa3-a37c-4c73-ba97-1faec56c24c9");
        public static readonly Guid ContextCommands = new Guid("E1141F95-0537-435B-B3C3-722992C95977");

        private readonly string _dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public ExtensionHost(TempFolder folder, string licenseServerUrl, Action<string> beforeLoading = null)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder.File("data"));
            var settings = UserSettings.Load(WelveLio.Common.Helpers.FileHelper.ConfigurationFilePath);
            settings.LicenseServerUrl = licenseServerUrl;
            settings.PromptToLogonToOrganizationWhenOpeningALinkedSolution = false;
            settings.Save();
            beforeLoading?.Invoke(Path.GetDirectoryName(settings.FileName));

            Host = Host.Start();
            Host.LoadPackage(Host.FindPackageType(typeof(VisualStudioEventController).Assembly));
            Controller = (VisualStudioEventController)Host.Package.GetType().GetProperty("VisualStudioEventController").GetValue(Host.Package);
        }

        public Host Host { get; }

        public VisualStudioEventController Controller { get; }

        public void OpenSolution(string fileName) => Host.Invoke(() => Host.Dte.Solution.Open(fileName));

        public bool IsVisible(Guid commandSet, int id) => (Host.Query(new CommandID(commandSet, id)) & OLECMDF.OLECMDF_INVISIBLE) == 0;

        /// <summary>
        /// Runs the command while every window it shows is closed as soon as it shows; the names of their types.
        /// </summary>
        public List<string> ExecClosingWindows(Guid commandSet, int id)
        {
            var shown = new List<string>();
            Timer timer = Host.Invoke(() =>
            {
                var closer = new Timer { Interval = 100 };
                closer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        shown.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                closer.Start();
                return closer;
            });
            Host.Exec(new CommandID(commandSet, id));
            for (int i = 0; i < 10; i++)
            {
                Host.Invoke(() => Application.DoEvents());
                System.Threading.Thread.Sleep(100);
            }
            Host.Invoke(() => timer.Dispose());
            return shown;
        }

        public void Dispose()
        {
            Host.Invoke(() => Host.Dte.Solution.Close(false));
            Host.ReleaseWinForms();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataHome);
        }
    }
}
