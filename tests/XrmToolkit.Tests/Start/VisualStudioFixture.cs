using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LicenseServer;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using VisualStudio;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;

namespace XrmToolkit.Tests.Start
{
    /// <summary>
    /// The Visual Studio stand-in (one per process) that loads the package as Visual Studio does, for a user whose
    /// settings are in a folder of the tests' own (the program's data folder, XDG_DATA_HOME under Mono) and point at
    /// the licence server's stand-in.
    /// </summary>
    public sealed class VisualStudioFixture : IDisposable
    {
        private readonly string _dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly TempFolder _data = new TempFolder();
        private readonly LicenseServerHost _licenseServer = LicenseServerHost.Start();

        public VisualStudioFixture()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _data.Path);
            UserSettings settings = UserSettings.Load(FileHelper.ConfigurationFilePath);
            settings.LicenseServerUrl = _licenseServer.Url;
            settings.Save();
            // Mono's WindowsFormsSynchronizationContext posts to a control of the thread that first used the class
            // (the host's, when it starts first, sets its AutoInstall): the WinForms tests' thread is to have it.
            RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            Host = Host.Start();
        }

        public Host Host { get; }

        /// <summary>
        /// Loads the package; its controller.
        /// </summary>
        public VisualStudioEventController LoadPackage()
        {
            Package package = Host.LoadPackage(Host.FindPackageType(typeof(VisualStudioEventController).Assembly));
            return (VisualStudioEventController)package.GetType().GetProperty("VisualStudioEventController").GetValue(package);
        }

        /// <summary>
        /// Closes the solution and the package, as Visual Studio does when it shuts down.
        /// </summary>
        public void ClosePackage()
        {
            Host.Invoke(() =>
            {
                Host.Dte.Solution.Close(false);
                ((IVsPackage)Host.Package).Close();
            });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataHome);
            _licenseServer.Dispose();
            _data.Dispose();
        }
    }
}
