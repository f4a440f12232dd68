// Stands in for MSBuild's engine (Microsoft.Build.dll, which Visual Studio supplies to its extensions): a project
// loaded with global properties, its targets and building one of them. The work is done by the dotnet SDK's MSBuild
// (`dotnet msbuild`), whose output goes to the loggers as MSBuild's events.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Build.Execution;
using Microsoft.Build.Framework;

namespace Microsoft.Build.Evaluation
{
    /// <summary>
    /// The projects loaded (GlobalProjectCollection.LoadProject).
    /// </summary>
    public class ProjectCollection
    {
        public static ProjectCollection GlobalProjectCollection { get; } = new ProjectCollection();

        public Project LoadProject(string fileName, IDictionary<string, string> globalProperties, string toolsVersion)
        {
            return new Project(Path.GetFullPath(fileName), globalProperties ?? new Dictionary<string, string>());
        }
    }

    /// <summary>
    /// A project file evaluated with global properties: its targets (of the file and all it imports) and builds.
    /// </summary>
    public class Project
    {
        private readonly IDictionary<string, string> _globalProperties;

        public Project(string fullPath, IDictionary<string, string> globalProperties)
        {
            FullPath = fullPath;
            _globalProperties = globalProperties;
            string preprocessed = Path.GetTempFileName();
            try
            {
                if (!MSBuild($"-preprocess:\"{preprocessed}\"", null))
                    throw new InvalidOperationException("The project could not be evaluated: " + fullPath);
                Targets = XDocument.Load(preprocessed).Root.Elements().Where(e => e.Name.LocalName == "Target")
                    .Select(e => (string)e.Attribute("Name")).Distinct(StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(name => name, name => new ProjectTargetInstance(name), StringComparer.OrdinalIgnoreCase);
            }
            finally
            {
                File.Delete(preprocessed);
            }
        }

        public string FullPath { get; }

        public IDictionary<string, ProjectTargetInstance> Targets { get; }

        public bool Build(string target, IEnumerable<ILogger> loggers)
        {
            var events = new EventSource();
            List<ILogger> initialized = (loggers ?? Enumerable.Empty<ILogger>()).ToList();
            initialized.ForEach(logger => logger.Initialize(events));
            try
            {
                return MSBuild($"-target:{target}", events);
            }
            finally
            {
                initialized.ForEach(logger => logger.Shutdown());
            }
        }

        /// <summary>
        /// Runs `dotnet msbuild` on the project with the global properties; its output lines go to the events.
        /// </summary>
        private bool MSBuild(string arguments, EventSource events)
        {
            string properties = string.Concat(_globalProperties.Select(p => $" \"-property:{p.Key}={p.Value}\""));
            var start = new ProcessStartInfo("dotnet", $"msbuild \"{FullPath}\" {arguments} -nologo -nodeReuse:false -verbosity:normal{properties}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    events?.Raise(line);
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }

    /// <summary>
    /// The events of a build, raised from MSBuild's output lines: errors, warnings and messages.
    /// </summary>
    internal sealed class EventSource : IEventSource
    {
        private static readonly Regex Diagnostic = new Regex(@"^\s*(?<file>.*?)(\((?<line>\d+),(?<column>\d+)\))?\s*:\s*(?<kind>error|warning)\s+(?<code>\S*)\s*:\s*(?<message>.*)$");

        public event BuildMessageEventHandler MessageRaised;
        public event BuildErrorEventHandler ErrorRaised;
        public event BuildWarningEventHandler WarningRaised;
        public event BuildStartedEventHandler BuildStarted;
        public event BuildFinishedEventHandler BuildFinished;
        public event ProjectStartedEventHandler ProjectStarted;
        public event ProjectFinishedEventHandler ProjectFinished;
        public event TargetStartedEventHandler TargetStarted;
        public event TargetFinishedEventHandler TargetFinished;
        public event TaskStartedEventHandler TaskStarted;
        public event TaskFinishedEventHandler TaskFinished;
        public event CustomBuildEventHandler CustomEventRaised;
        public event BuildStatusEventHandler StatusEventRaised;
        public event AnyEventHandler AnyEventRaised;

        public void Raise(string line)
        {
            Match diagnostic = Diagnostic.Match(line);
            int lineNumber = diagnostic.Groups["line"].Success ? int.Parse(diagnostic.Groups["line"].Value) : 0;
            int column = diagnostic.Groups["column"].Success ? int.Parse(diagnostic.Groups["column"].Value) : 0;
            if (diagnostic.Success && diagnostic.Groups["kind"].Value == "error")
                ErrorRaised?.Invoke(this, new BuildErrorEventArgs(null, diagnostic.Groups["code"].Value, diagnostic.Groups["file"].Value, lineNumber, column, 0, 0, diagnostic.Groups["message"].Value, null, "MSBuild"));
            else if (diagnostic.Success)
                WarningRaised?.Invoke(this, new BuildWarningEventArgs(null, diagnostic.Groups["code"].Value, diagnostic.Groups["file"].Value, lineNumber, column, 0, 0, diagnostic.Groups["message"].Value, null, "MSBuild"));
            else if (line.Trim().Length > 0)
                MessageRaised?.Invoke(this, new BuildMessageEventArgs(line.Trim(), null, "MSBuild", MessageImportance.High));
        }
    }
}

namespace Microsoft.Build.Execution
{
    /// <summary>
    /// A target of a project, by its name.
    /// </summary>
    public sealed class ProjectTargetInstance
    {
        internal ProjectTargetInstance(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
