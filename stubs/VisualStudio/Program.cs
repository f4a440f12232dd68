// Stands in for Visual Studio (the host): VsHost.exe, Visual Studio's part for one run of the product:
//   VsHost.exe [--package <dll>] [--list] <solution.sln> [<command> [<item>]]
// loads the package (XrmToolkit.dll beside VsHost.exe unless --package names another), sites and initialises it,
// opens the solution (SolutionEvents.Opened), and before a command waits while a window is showing (the logon to
// the solution's organization), selects the item (a project item's or project's path, relative to the solution's
// folder or absolute, or a project's name; a file becomes the active document too), asks the command's status and
// runs it, then stays while a window is showing. A command is [<command-set GUID>:]<id>
// (decimal or 0x hex) or a name from the package's UICmdIDList; --list prints the commands and their state.
// Before it loads the package it applies the CRM stand-in's fixes for Mono (WCF, WinForms image lists) and starts
// the licence server's stand-in, whose address it writes into the user's settings (LicenseServerUrl), as a user
// changes a setting: the product's licence checks go there, and are refused, instead of to the vendor.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LicenseServer;
using Microsoft.VisualStudio.OLE.Interop;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;

namespace VisualStudio
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            List<string> arguments = args.ToList();
            bool list = arguments.Remove("--list");
            int packageIndex = arguments.IndexOf("--package");
            string packagePath = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "XrmToolkit.dll");
            if (packageIndex >= 0 && packageIndex + 1 < arguments.Count)
            {
                packagePath = arguments[packageIndex + 1];
                arguments.RemoveRange(packageIndex, 2);
            }
            if (arguments.Count < 1 || arguments.Count > 3)
            {
                Console.Error.WriteLine("usage: VsHost.exe [--package <dll>] [--list] <solution.sln> [<command> [<item>]]");
                return 1;
            }
            if (!File.Exists(packagePath))
            {
                Console.Error.WriteLine($"VsHost: no package assembly {packagePath}.");
                return 1;
            }
            CrmServer.MonoWcfFix.Apply();
            CrmServer.MonoWinFormsFix.Apply();
            UseLicenseServer(LicenseServerHost.Start().Url);
            Assembly assembly = Assembly.LoadFrom(packagePath);
            Type packageType = Host.FindPackageType(assembly);
            if (packageType == null)
            {
                Console.Error.WriteLine($"VsHost: {packagePath} has no class deriving from Package.");
                return 1;
            }
            Host host = Host.Start();
            host.LoadPackage(packageType);
            host.Invoke(() => host.Dte.Solution.Open(arguments[0]));
            if (arguments.Count > 1)
                WaitWhileWindowsShow(host);
            try
            {
                if (arguments.Count == 3)
                    host.Invoke(() => Select(host, arguments[2]));
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("VsHost: " + e.InnerException.Message);
                return 1;
            }
            Dictionary<string, uint> names = Types(assembly).Where(t => t.Name == "UICmdIDList")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                .Where(f => f.IsLiteral).GroupBy(f => f.Name).ToDictionary(g => g.Key, g => Convert.ToUInt32(g.First().GetRawConstantValue()));
            List<MenuCommand> commands = host.Commands();
            if (list)
            {
                foreach (MenuCommand command in commands)
                {
                    string name = names.FirstOrDefault(n => n.Value == command.CommandID.ID).Key;
                    Console.WriteLine($"{command.CommandID.Guid}:{command.CommandID.ID} (0x{command.CommandID.ID:x}) {name} "
                        + $"{Describe(host.Query(command.CommandID))} {(command as Microsoft.VisualStudio.Shell.OleMenuCommand)?.Text}");
                }
                return 0;
            }
            if (arguments.Count > 1)
            {
                MenuCommand command = Find(commands, names, arguments[1]);
                if (command == null)
                {
                    Console.Error.WriteLine($"VsHost: no command {arguments[1]} is registered.");
                    return 2;
                }
                OLECMDF status = host.Query(command.CommandID);
                Console.WriteLine($"VsHost: {command.CommandID}: {Describe(status)} {(command as Microsoft.VisualStudio.Shell.OleMenuCommand)?.Text}");
                if ((status & OLECMDF.OLECMDF_INVISIBLE) != 0 || (status & OLECMDF.OLECMDF_ENABLED) == 0)
                    return 2;
                host.Exec(command.CommandID);
            }
            WaitWhileWindowsShow(host);
            host.Invoke(() => host.Dte.Solution.Close(false));
            return 0;
        }

        /// <summary>
        /// Waits until no window has shown for two seconds: the user has answered what the solution's opening asked
        /// (the logon to its organization) or what the command showed.
        /// </summary>
        private static void WaitWhileWindowsShow(Host host)
        {
            for (int idle = 0; idle < 8; idle = host.AnyWindowShown() ? 0 : idle + 1)
                System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Writes the licence server's address into the user's settings of the product.
        /// </summary>
        private static void UseLicenseServer(string url)
        {
            UserSettings settings = UserSettings.Load(FileHelper.ConfigurationFilePath);
            settings.LicenseServerUrl = url;
            settings.Save();
            Console.WriteLine($"VsHost: licence server {url}, in the settings {settings.FileName}");
        }

        private static void Select(Host host, string item)
        {
            SolutionObject solution = host.Dte.Solution;
            string path = Path.Combine(Path.GetDirectoryName(solution.FullName), item);
            ComObject selected = SolutionObject.SamePath(path, solution.FullName) ? solution
                : (ComObject)solution.AllProjects.FirstOrDefault(p => p.Name == item || SolutionObject.SamePath(p.FullName, path))
                ?? solution.FindProjectItem(path) as ComObject ?? throw new ArgumentException($"No project or project item {item} in the solution.");
            host.Dte.Select(selected);
            if (selected is ItemObject file && !file.IsFolder)
                host.Dte.OpenDocument(file.Path);
        }

        private static MenuCommand Find(List<MenuCommand> commands, Dictionary<string, uint> names, string text)
        {
            int colon = text.LastIndexOf(':');
            Guid? set = colon > 0 ? new Guid(text.Substring(0, colon)) : (Guid?)null;
            string id = text.Substring(colon + 1);
            bool hex = id.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            if (!names.TryGetValue(id, out uint value) && !uint.TryParse(hex ? id.Substring(2) : id, hex ? NumberStyles.HexNumber : NumberStyles.None, null, out value))
                return null;
            return commands.FirstOrDefault(c => c.CommandID.ID == value && (set == null || c.CommandID.Guid == set));
        }

        private static string Describe(OLECMDF status)
        {
            return ((status & OLECMDF.OLECMDF_INVISIBLE) != 0 ? "hidden" : "visible") + ", "
                + ((status & OLECMDF.OLECMDF_ENABLED) != 0 ? "enabled" : "disabled");
        }

        private static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
