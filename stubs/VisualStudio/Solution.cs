// Stands in for Visual Studio (the host): the solution and its projects over a real folder. The .sln names the
// projects (and solution folders); an SDK-style project's items are the files under its folder (less bin, obj and
// Remove'd ones), a classic project's items are its Compile / Content / None / Folder ... includes. Adding, removing
// and renaming items changes the files and the project file (saved by Project.Save) and raises the VB / C#
// ProjectItemsEvents and the project-documents tracker's events as Visual Studio does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;
using EnvDTE90;
using EnvDTE100;
using Microsoft.VisualStudio.Shell.Interop;
using Constants = EnvDTE.Constants;

namespace VisualStudio
{
    /// <summary>
    /// The solution (Solution, Solution2..4): open / create / save the .sln, its projects, build.
    /// </summary>
    public sealed class SolutionObject : ComObject
    {
        internal const string FolderKind = "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}";
        private const string FolderType = "{2150E333-8FDC-42A3-9474-1A3956D46DE8}";
        private static readonly Regex ProjectLine = new Regex(@"^Project\(""(?<type>[^""]+)""\)\s*=\s*""(?<name>[^""]*)"",\s*""(?<path>[^""]*)"",\s*""(?<guid>[^""]+)""");
        private static readonly Regex NestedLine = new Regex(@"^\s*(?<child>\{[^}]+\})\s*=\s*(?<parent>\{[^}]+\})\s*$");
        private readonly Dte _dte;
        private readonly List<ProjectObject> _projects = new List<ProjectObject>();
        private string _fullName;

        public SolutionObject(Dte dte) : base(typeof(Solution), typeof(Solution2), typeof(Solution3), typeof(Solution4))
        {
            _dte = dte;
            Projects = new Collection(typeof(Projects), this, () => _projects.Where(p => p.Parent == null));
            SolutionBuild = new BuildObject(dte);
        }

        public override string Key => Path.GetFileNameWithoutExtension(FullName);
        public IEnumerable<ProjectObject> AllProjects => _projects;
        public Collection Projects { get; }
        public BuildObject SolutionBuild { get; }
        public object DTE => _dte;
        public object Parent => _dte;
        public bool IsOpen => _fullName != null;
        public string FullName => _fullName ?? "";
        public string FileName => FullName;
        public int Count => Projects.Count;
        public bool Saved { get; set; } = true;
        public bool IsDirty { get => !Saved; set => Saved = !value; }

        public object Item(object index) => Projects.Item(index);
        public IEnumerator GetEnumerator() => Projects.GetEnumerator();

        public void Open(string fileName)
        {
            Close(false);
            _fullName = Normalize(fileName);
            Dictionary<string, ProjectObject> byGuid = new Dictionary<string, ProjectObject>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(_fullName))
            {
                Match match = ProjectLine.Match(line);
                if (match.Success)
                {
                    string type = match.Groups["type"].Value.ToUpperInvariant(), path = match.Groups["path"].Value;
                    bool folder = type == FolderType;
                    ProjectObject project = new ProjectObject(_dte, match.Groups["name"].Value,
                        folder ? "" : Normalize(Path.Combine(Path.GetDirectoryName(_fullName), path)), folder ? FolderKind : type,
                        new Guid(match.Groups["guid"].Value), path);
                    _projects.Add(project);
                    byGuid[match.Groups["guid"].Value] = project;
                }
                else if ((match = NestedLine.Match(line)).Success && byGuid.TryGetValue(match.Groups["child"].Value, out ProjectObject child)
                    && byGuid.TryGetValue(match.Groups["parent"].Value, out ProjectObject parent))
                {
                    child.Parent = parent;
                }
            }
            Saved = true;
            _dte.Events.Solution.Raise("Opened");
        }

        public void Create(string destination, string name)
        {
            Close(false);
            _fullName = Normalize(Path.Combine(destination, name + ".sln"));
            Saved = false;
            _dte.Events.Solution.Raise("Opened");
        }

        public void Close(bool saveFirst)
        {
            if (!IsOpen)
                return;
            _dte.Events.Solution.Raise("BeforeClosing");
            if (saveFirst)
                SaveAs(FullName);
            foreach (DocumentObject document in _dte.OpenDocuments.ToList())
                document.Close(vsSaveChanges.vsSaveChangesNo);
            _projects.Clear();
            _fullName = null;
            _dte.Select();
            _dte.Events.Solution.Raise("AfterClosing");
        }

        /// <summary>
        /// Writes the .sln (projects and nesting); a new name raises SolutionEvents.Renamed with the old one.
        /// </summary>
        public void SaveAs(string fileName)
        {
            string oldName = FullName;
            _fullName = Normalize(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(_fullName));
            List<string> lines = new List<string> { "", "Microsoft Visual Studio Solution File, Format Version 12.00", "# Visual Studio Version 17",
                "VisualStudioVersion = 17.0.31903.59", "MinimumVisualStudioVersion = 10.0.40219.1" };
            foreach (ProjectObject project in _projects)
            {
                string path = project.FullName == "" ? project.Name : Relative(Path.GetDirectoryName(_fullName), project.FullName);
                lines.Add($"Project(\"{(project.Kind == FolderKind ? FolderType : project.Kind)}\") = \"{project.Name}\", \"{path}\", \"{project.Guid.ToString("B").ToUpperInvariant()}\"");
                lines.Add("EndProject");
            }
            lines.Add("Global");
            lines.Add("\tGlobalSection(NestedProjects) = preSolution");
            lines.AddRange(_projects.Where(p => p.Parent != null)
                .Select(p => $"\t\t{p.Guid.ToString("B").ToUpperInvariant()} = {p.Parent.Guid.ToString("B").ToUpperInvariant()}"));
            lines.Add("\tEndGlobalSection");
            lines.Add("EndGlobal");
            File.WriteAllLines(_fullName, lines);
            Saved = true;
            if (oldName != "" && !SamePath(oldName, _fullName))
                _dte.Events.Solution.Raise("Renamed", oldName);
        }

        public object AddFromFile(string fileName, bool exclusive)
        {
            fileName = Normalize(fileName);
            string kind = fileName.EndsWith(".vbproj", StringComparison.OrdinalIgnoreCase) ? "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}"
                : "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
            return Add(new ProjectObject(_dte, Path.GetFileNameWithoutExtension(fileName), fileName, kind, Guid.NewGuid(),
                IsOpen ? Relative(Path.GetDirectoryName(FullName), fileName) : fileName));
        }

        /// <summary>
        /// Creates a project from a template folder (a file in it, e.g. its .vstemplate, is the FileName): copies the
        /// folder's files to Destination with $safeprojectname$ / $projectname$ replaced, the project file named
        /// ProjectName. Without such a folder it writes an empty SDK-style project.
        /// </summary>
        public object AddFromTemplate(string fileName, string destination, string projectName, bool exclusive)
        {
            string extension = Regex.IsMatch(fileName, "VisualBasic|\\.vbproj$", RegexOptions.IgnoreCase) ? ".vbproj" : ".csproj";
            string projectFile = Path.Combine(destination, projectName + extension);
            Directory.CreateDirectory(destination);
            string source = Path.GetDirectoryName(fileName);
            if (File.Exists(fileName) || Directory.Exists(fileName))
            {
                foreach (string file in Directory.GetFiles(Directory.Exists(fileName) ? fileName : source, "*", SearchOption.AllDirectories))
                {
                    if (file.EndsWith(".vstemplate", StringComparison.OrdinalIgnoreCase))
                        continue;
                    bool isProject = Regex.IsMatch(file, "\\.(cs|vb)proj$", RegexOptions.IgnoreCase);
                    string target = isProject ? projectFile : Path.Combine(destination, Relative(Directory.Exists(fileName) ? fileName : source, file)
                        .Replace('\\', Path.DirectorySeparatorChar).Replace("$safeprojectname$", projectName));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.WriteAllText(target, ReplaceTokens(File.ReadAllText(file), projectName, projectName));
                }
            }
            if (!File.Exists(projectFile))
                File.WriteAllText(projectFile, "<Project Sdk=\"Microsoft.NET.Sdk\">\n  <PropertyGroup>\n    <TargetFramework>net48</TargetFramework>\n  </PropertyGroup>\n</Project>\n");
            return AddFromFile(projectFile, exclusive);
        }

        public object AddSolutionFolder(string name) => Add(new ProjectObject(_dte, name, "", FolderKind, Guid.NewGuid(), name));

        public void Remove(Project proj)
        {
            ProjectObject project = (ProjectObject)Of(proj);
            _projects.Remove(project);
            Saved = false;
            _dte.Events.Solution.Raise("ProjectRemoved", proj);
        }

        public object FindProjectItem(string fileName)
        {
            return _projects.Where(p => p.FullName != "").SelectMany(p => p.AllItems())
                .FirstOrDefault(i => SamePath(i.Path, fileName));
        }

        /// <summary>
        /// Templates are looked for under VSHOST_TEMPLATES (or Templates beside VsHost.exe): {language}/{name}.
        /// </summary>
        public string GetProjectTemplate(string templateName, string language)
        {
            string root = Environment.GetEnvironmentVariable("VSHOST_TEMPLATES")
                ?? Path.Combine(Path.GetDirectoryName(typeof(SolutionObject).Assembly.Location), "Templates");
            return Path.Combine(root, language, templateName);
        }

        public string GetProjectItemTemplate(string templateName, string language) => GetProjectTemplate(templateName, language);

        internal static string ReplaceTokens(string text, string projectName, string itemName)
        {
            return text.Replace("$safeprojectname$", projectName).Replace("$projectname$", projectName)
                .Replace("$safeitemname$", itemName).Replace("$rootnamespace$", projectName)
                .Replace("$guid1$", Guid.NewGuid().ToString());
        }

        internal static string Normalize(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar);
        }

        internal static bool SamePath(string a, string b)
        {
            return !string.IsNullOrEmpty(a) && !string.IsNullOrEmpty(b) && string.Equals(Normalize(a), Normalize(b), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The path relative to the folder, with Visual Studio's backslashes.
        /// </summary>
        internal static string Relative(string folder, string path)
        {
            Uri from = new Uri(Normalize(folder) + Path.DirectorySeparatorChar);
            return Uri.UnescapeDataString(from.MakeRelativeUri(new Uri(Normalize(path))).ToString()).Replace('/', '\\');
        }

        private ProjectObject Add(ProjectObject project)
        {
            _projects.Add(project);
            Saved = false;
            _dte.Events.Solution.Raise("ProjectAdded", project.Proxy);
            return project;
        }
    }

    /// <summary>
    /// A project or solution folder (Project) and its hierarchy (IVsHierarchy, IVsProject) for the shell services.
    /// </summary>
    public sealed class ProjectObject : ComObject
    {
        private static readonly string[] NotItems = { "Reference", "ProjectReference", "PackageReference", "COMReference", "Analyzer",
            "BootstrapperPackage", "Service", "WCFMetadata" };
        private readonly Dte _dte;
        private readonly Dictionary<string, ItemObject> _items = new Dictionary<string, ItemObject>(StringComparer.OrdinalIgnoreCase);
        private XDocument _document;
        private ComObject _hierarchy;

        public ProjectObject(Dte dte, string name, string fullName, string kind, Guid guid, string uniqueName) : base(typeof(Project))
        {
            _dte = dte;
            Name = name;
            FullName = fullName;
            Kind = kind;
            Guid = guid;
            UniqueName = uniqueName;
            ProjectItems = new ItemsCollection(this, this, Folder);
            Properties = new Collection(typeof(Properties), this, () => FullName == "" ? new ComObject[0] : new[]
            {
                Property("FullPath", Folder + Path.DirectorySeparatorChar), Property("LocalPath", Folder + Path.DirectorySeparatorChar),
                Property("FileName", Path.GetFileName(FullName)), Property("DefaultNamespace", Setting("RootNamespace") ?? Name),
                Property("RootNamespace", Setting("RootNamespace") ?? Name), Property("AssemblyName", Setting("AssemblyName") ?? Name),
                Property("OutputFileName", (Setting("AssemblyName") ?? Name) + ".dll")
            });
        }

        public override string Key => Name;
        public string Name { get; set; }
        public string FullName { get; }
        public string FileName => FullName;
        public string UniqueName { get; }
        public string Kind { get; }
        public Guid Guid { get; }
        public ProjectObject Parent { get; internal set; }
        public ItemsCollection ProjectItems { get; }
        public Collection Properties { get; }
        public object DTE => _dte;
        public object Collection => _dte.Solution.Projects;
        public object ParentProjectItem => Parent?.ItemFor(this);
        public object ConfigurationManager => new ConfigurationObject(this,
            Setting("OutputPath") ?? Path.Combine("bin", "Debug", Setting("TargetFramework") ?? "") + Path.DirectorySeparatorChar).Proxy;
        public object Object => this;
        public bool Saved { get; set; } = true;
        public bool IsDirty { get => !Saved; set => Saved = !value; }

        /// <summary>
        /// The project's IVsHierarchy / IVsProject, as the shell services give it.
        /// </summary>
        public object Hierarchy => (_hierarchy ?? (_hierarchy = new HierarchyObject(this))).Proxy;

        internal Dte Dte => _dte;
        internal string Folder => FullName == "" ? "" : Path.GetDirectoryName(FullName);
        internal XDocument Document => _document ?? (_document = XDocument.Load(FullName));
        internal bool IsSdk => Document.Root.Attribute("Sdk") != null || Document.Root.Elements().Any(e => e.Name.LocalName == "Sdk");
        internal EventSource ItemsEvents => FullName.EndsWith(".vbproj", StringComparison.OrdinalIgnoreCase) ? _dte.Events.VBItems : _dte.Events.CSharpItems;

        public void Save(string fileName)
        {
            _document?.Save(string.IsNullOrEmpty(fileName) ? FullName : fileName);
            Saved = true;
        }

        public void SaveAs(string newFileName) => Save(newFileName);

        public void Delete() => _dte.Solution.Remove((Project)Proxy);

        internal ItemObject Item(string path, bool folder)
        {
            path = SolutionObject.Normalize(path);
            if (!_items.TryGetValue(path, out ItemObject item))
                _items[path] = item = new ItemObject(_dte, this, path, folder, (uint)_items.Count + 1);
            return item;
        }

        internal ItemObject ItemById(uint id) => _items.Values.FirstOrDefault(i => i.Id == id);

        internal IEnumerable<ItemObject> AllItems() => Children(Folder).SelectMany(i => new[] { i }.Concat(i.Descendants()));

        /// <summary>
        /// The items directly in the folder: sub-folders first, then files, by name.
        /// </summary>
        internal IEnumerable<ItemObject> Children(string folder)
        {
            if (FullName == "")
                return _dte.Solution.AllProjects.Where(p => p.Parent == this).Select(ItemFor).ToList();
            List<(string path, bool folder)> found = new List<(string, bool)>();
            List<(string path, bool folder)> includes = Includes("Include").ToList();
            if (IsSdk && Directory.Exists(folder))
            {
                List<string> removed = Includes("Remove").Select(i => i.path.Replace("**", "").TrimEnd(Path.DirectorySeparatorChar)).ToList();
                Func<string, bool> shown = p => !removed.Any(r => SolutionObject.SamePath(r, p) || p.StartsWith(r + Path.DirectorySeparatorChar));
                found.AddRange(Directory.GetDirectories(folder).Where(d => !Regex.IsMatch(Path.GetFileName(d), @"^(bin|obj|\..*)$") && shown(d))
                    .Select(d => (d, true)));
                found.AddRange(Directory.GetFiles(folder).Where(f => !SolutionObject.SamePath(f, FullName) && !f.EndsWith(".user") && shown(f))
                    .Select(f => (f, false)));
                includes = includes.Where(i => !IsUnder(Folder, i.path)).ToList();
            }
            foreach ((string path, bool isFolder) in includes)
            {
                if (IsUnder(folder, path))
                {
                    string[] parts = path.Substring(folder.Length + 1).Split(Path.DirectorySeparatorChar);
                    found.Add((Path.Combine(folder, parts[0]), isFolder || parts.Length > 1));
                }
                else if (folder == Folder && !IsUnder(Folder, path))
                {
                    found.Add((path, isFolder));
                }
            }
            return found.Distinct().OrderBy(f => !f.folder).ThenBy(f => Path.GetFileName(f.path), StringComparer.OrdinalIgnoreCase)
                .Select(f => Item(f.path, f.folder)).ToList();
        }

        internal ItemObject ItemFor(ProjectObject subProject)
        {
            return Item(subProject.FullName != "" ? subProject.FullName : subProject.Guid.ToString(), false).WithSubProject(subProject);
        }

        /// <summary>
        /// Puts the file or folder in the project file where it is not already one of the project's items.
        /// </summary>
        internal void Include(string path, bool folder)
        {
            string relative = SolutionObject.Relative(Folder, path);
            if (IsSdk && IsUnder(Folder, path))
            {
                foreach (XElement remove in ItemElements("Remove").Where(e => SolutionObject.SamePath(Full(e.Attribute("Remove").Value), path)).ToList())
                    remove.Remove();
                Saved = false;
                return;
            }
            if (Includes("Include").Any(i => SolutionObject.SamePath(i.path, path)))
                return;
            AddElement(folder ? "Folder" : Regex.IsMatch(path, @"\.(cs|vb)$", RegexOptions.IgnoreCase) ? "Compile" : "Content",
                "Include", relative + (folder ? "\\" : ""));
        }

        internal void Exclude(string path)
        {
            List<XElement> included = ItemElements("Include").Where(e => SolutionObject.SamePath(Full(e.Attribute("Include").Value), path)
                || IsUnder(path, Full(e.Attribute("Include").Value))).ToList();
            included.ForEach(e => e.Remove());
            if (IsSdk && IsUnder(Folder, path))
                AddElement(Regex.IsMatch(path, @"\.(cs|vb)$", RegexOptions.IgnoreCase) ? "Compile" : "None", "Remove", SolutionObject.Relative(Folder, path));
            Saved = false;
        }

        internal void Rename(ItemObject item, string newPath)
        {
            foreach (XElement element in ItemElements("Include"))
            {
                string full = Full(element.Attribute("Include").Value);
                if (SolutionObject.SamePath(full, item.Path) || IsUnder(item.Path, full))
                {
                    element.SetAttributeValue("Include", SolutionObject.Relative(Folder, newPath + full.Substring(item.Path.Length))
                        + (element.Name.LocalName == "Folder" ? "\\" : ""));
                    Saved = false;
                }
            }
            _items.Remove(item.Path);
            item.Path = newPath;
            _items[newPath] = item;
        }

        private static bool IsUnder(string folder, string path) => path.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);

        private string Full(string relative) => SolutionObject.Normalize(Path.Combine(Folder, relative.Replace('\\', Path.DirectorySeparatorChar)));

        private IEnumerable<XElement> ItemElements(string attribute)
        {
            return Document.Root.Elements().Where(g => g.Name.LocalName == "ItemGroup").Elements()
                .Where(e => e.Attribute(attribute) != null && !NotItems.Contains(e.Name.LocalName));
        }

        private IEnumerable<(string path, bool folder)> Includes(string attribute)
        {
            return ItemElements(attribute).Where(e => !e.Attribute(attribute).Value.Contains("*") || attribute == "Remove")
                .Select(e => (Full(e.Attribute(attribute).Value), e.Name.LocalName == "Folder"));
        }

        private void AddElement(string name, string attribute, string value)
        {
            XNamespace ns = Document.Root.Name.Namespace;
            XElement group = Document.Root.Elements(ns + "ItemGroup").FirstOrDefault(g => g.Elements(ns + name).Any());
            if (group == null)
                Document.Root.Add(group = new XElement(ns + "ItemGroup"));
            group.Add(new XElement(ns + name, new XAttribute(attribute, value)));
            Saved = false;
        }

        private string Setting(string name)
        {
            return FullName == "" || !File.Exists(FullName) ? null
                : Document.Root.Elements().Where(g => g.Name.LocalName == "PropertyGroup").Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
        }

        private Named Property(string name, object value) => new Named(typeof(Property), name, value, _dte);
    }

    /// <summary>
    /// A project item (ProjectItem): a file, a folder, or a project in a solution folder.
    /// </summary>
    public sealed class ItemObject : ComObject
    {
        private readonly Dte _dte;

        public ItemObject(Dte dte, ProjectObject project, string path, bool folder, uint id) : base(typeof(ProjectItem))
        {
            _dte = dte;
            Project = project;
            Path = path;
            IsFolder = folder;
            Id = id;
        }

        public override string Key => Name;
        public ProjectObject Project { get; }
        public string Path { get; internal set; }
        public bool IsFolder { get; }
        public uint Id { get; }
        public ProjectObject SubProject { get; private set; }
        public object ContainingProject => Project;
        public object DTE => _dte;
        public object Object => SubProject ?? (ComObject)this;
        public short FileCount => 1;
        public object Document => _dte.OpenDocuments.FirstOrDefault(d => SolutionObject.SamePath(d.FullName, Path));
        public object Collection => new ItemsCollection(Project, Project, System.IO.Path.GetDirectoryName(Path));
        public object ProjectItems => new ItemsCollection(Project, this, IsFolder ? Path : null);
        public bool Saved { get => (Document as DocumentObject)?.Saved ?? true; set => (Document as DocumentObject).Saved = value; }
        public bool IsDirty { get => !Saved; set => Saved = !value; }

        public string Kind => SubProject != null ? Constants.vsProjectItemKindSubProject
            : IsFolder ? Constants.vsProjectItemKindPhysicalFolder : Constants.vsProjectItemKindPhysicalFile;

        public object Properties => new Collection(typeof(Properties), this, () => new[]
        {
            new Named(typeof(Property), "FullPath", get_FileNames(1), _dte), new Named(typeof(Property), "LocalPath", get_FileNames(1), _dte),
            new Named(typeof(Property), "FileName", Name, _dte), new Named(typeof(Property), "Extension", System.IO.Path.GetExtension(Path), _dte)
        });

        /// <summary>
        /// The file name; setting it renames the file (ProjectItemsEvents.ItemRenamed, OnAfterRenameFiles).
        /// </summary>
        public string Name
        {
            get => SubProject?.Name ?? System.IO.Path.GetFileName(Path);
            set
            {
                string oldPath = Path, oldName = Name, newPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), value);
                if (IsFolder)
                    Directory.Move(oldPath, newPath);
                else
                    File.Move(oldPath, newPath);
                Project.Rename(this, newPath);
                if (Document is DocumentObject document)
                    document.FullName = newPath;
                Project.ItemsEvents.Raise("ItemRenamed", Proxy, oldName);
                _dte.Tracker?.OnAfterRenameFiles((IVsProject)Project.Hierarchy, 1, new[] { oldPath }, new[] { newPath }, new VSRENAMEFILEFLAGS[1]);
            }
        }

        public string get_FileNames(short index) => IsFolder ? Path + System.IO.Path.DirectorySeparatorChar : Path;

        public object Open(string viewKind) => _dte.OpenDocument(Path).ActiveWindow;

        public void Save(string fileName) => (Document as DocumentObject)?.Save(fileName);

        public void Remove()
        {
            Project.Exclude(Path);
            Project.ItemsEvents.Raise("ItemRemoved", Proxy);
            _dte.Tracker?.OnAfterRemoveFiles((IVsProject)Project.Hierarchy, 1, new[] { Path }, new VSREMOVEFILEFLAGS[1]);
        }

        public void Delete()
        {
            Remove();
            if (IsFolder)
                Directory.Delete(Path, true);
            else
                File.Delete(Path);
        }

        internal IEnumerable<ItemObject> Descendants() => IsFolder ? Project.Children(Path).SelectMany(i => new[] { i }.Concat(i.Descendants())) : new ItemObject[0];

        internal ItemObject WithSubProject(ProjectObject subProject)
        {
            SubProject = subProject;
            return this;
        }
    }

    /// <summary>
    /// The items of a project or folder (ProjectItems): adding files, copies, folders and items from templates.
    /// </summary>
    public sealed class ItemsCollection : Collection
    {
        private readonly ProjectObject _project;
        private readonly string _folder;

        public ItemsCollection(ProjectObject project, object parent, string folder)
            : base(typeof(ProjectItems), parent, () => folder == null ? new ItemObject[0] : project.Children(folder))
        {
            _project = project;
            _folder = folder;
        }

        public object ContainingProject => _project;
        public string Kind => Constants.vsProjectItemsKindSolutionItems;

        public object AddFromFile(string fileName) => Add(SolutionObject.Normalize(fileName), false);

        public object AddFromFileCopy(string filePath)
        {
            string target = Path.Combine(_folder, Path.GetFileName(filePath));
            File.Copy(filePath, target, true);
            return Add(target, false);
        }

        public object AddFolder(string name, string kind)
        {
            string path = Path.Combine(_folder, name);
            Directory.CreateDirectory(path);
            return Add(path, true);
        }

        /// <summary>
        /// Copies the template file (or writes an empty file when it is missing) as Name, tokens replaced.
        /// </summary>
        public object AddFromTemplate(string fileName, string name)
        {
            string path = Path.Combine(_folder, name);
            string text = File.Exists(fileName) ? File.ReadAllText(fileName) : "";
            File.WriteAllText(path, SolutionObject.ReplaceTokens(text, _project.Name, Path.GetFileNameWithoutExtension(name)));
            return Add(path, false);
        }

        private ItemObject Add(string path, bool folder)
        {
            _project.Include(path, folder);
            ItemObject item = _project.Item(path, folder);
            _project.ItemsEvents.Raise("ItemAdded", item.Proxy);
            if (!folder)
                _project.Dte.Tracker?.OnAfterAddFilesEx((IVsProject)_project.Hierarchy, 1, new[] { path }, new VSADDFILEFLAGS[1]);
            return item;
        }
    }

    /// <summary>
    /// The solution's build (SolutionBuild): builds with `dotnet build`, its output printed as the output window's.
    /// </summary>
    public sealed class BuildObject : ComObject
    {
        private readonly Dte _dte;

        public BuildObject(Dte dte) : base(typeof(SolutionBuild), typeof(SolutionBuild2))
        {
            _dte = dte;
        }

        public int LastBuildInfo { get; private set; }
        public vsBuildState BuildState => vsBuildState.vsBuildStateDone;
        public object ActiveConfiguration => new Named(typeof(SolutionConfiguration), "Debug", null, _dte);

        public void Build(bool waitForBuildToFinish) => LastBuildInfo = Run(_dte.Solution.FullName, "Debug") ? 0 : 1;

        public void BuildProject(string solutionConfiguration, string projectUniqueName, bool waitForBuildToFinish)
        {
            ProjectObject project = _dte.Solution.AllProjects.FirstOrDefault(p => p.UniqueName == projectUniqueName
                || SolutionObject.SamePath(p.FullName, projectUniqueName));
            LastBuildInfo = Run(project?.FullName ?? projectUniqueName, solutionConfiguration) ? 0 : 1;
        }

        private static bool Run(string path, string configuration)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", $"build \"{path}\" -c {configuration} -nologo -nodeReuse:false")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
            {
                Console.Write(process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }

    /// <summary>
    /// A project's configurations (ConfigurationManager) and its active one (Configuration): Debug, Any CPU, where
    /// `dotnet build` puts its output.
    /// </summary>
    public sealed class ConfigurationObject : ComObject
    {
        public ConfigurationObject(ProjectObject project, string outputPath) : base(typeof(ConfigurationManager), typeof(Configuration))
        {
            Properties = new Collection(typeof(Properties), Proxy, () => new[] { new Named(typeof(Property), "OutputPath", outputPath, project.Dte) });
        }

        public object ActiveConfiguration => Proxy;
        public string ConfigurationName => "Debug";
        public string PlatformName => "Any CPU";
        public Collection Properties { get; }
    }
}
