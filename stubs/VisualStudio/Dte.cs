// Stands in for Visual Studio (the host): the automation root DTE2 and its small parts: the events objects, the
// selection (SelectedItems and Solution Explorer's selected items), documents and windows, source control (the files
// put under it are checked in until checked out; check-outs are recorded), the status bar (printed), item operations and commands (recorded in ExecutedCommands).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using EnvDTE80;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudio
{
    /// <summary>
    /// DTE2: what the product reaches from the automation root.
    /// </summary>
    public sealed class Dte : ComObject
    {
        private readonly Shell _shell;
        private readonly List<DocumentObject> _documents = new List<DocumentObject>();
        private List<ComObject> _selection = new List<ComObject>();

        public Dte(Shell shell) : base(typeof(DTE2), typeof(DTE), typeof(ItemOperations), typeof(IOleServiceProvider))
        {
            _shell = shell;
            Solution = new SolutionObject(this);
            Events = new EventsObject();
            Documents = new Collection(typeof(Documents), this, () => _documents);
            SelectedItems = new Collection(typeof(SelectedItems), this,
                () => _selection.Select(s => new Named(typeof(SelectedItem), s.Key, s, this)));
            ToolWindows = new Named(typeof(ToolWindows), "ToolWindows", new Named(typeof(UIHierarchy), "Solution Explorer",
                new Func<object>(() => _selection.Select(s => new Named(typeof(UIHierarchyItem), s.Key, s, this).Proxy).ToArray()), this), this);
        }

        /// <summary>
        /// The commands the product asked Visual Studio to run (ExecuteCommand): name and arguments.
        /// </summary>
        public List<string> ExecutedCommands { get; } = new List<string>();

        public SolutionObject Solution { get; }
        public EventsObject Events { get; }
        public Collection Documents { get; }
        public Collection SelectedItems { get; }
        public Named ToolWindows { get; }
        public StatusBarObject StatusBar { get; } = new StatusBarObject();
        public SourceControlObject SourceControl { get; } = new SourceControlObject();
        internal TrackDocuments Tracker { get; set; }
        public object ItemOperations => this;
        public object DTE => this;
        public object Application => this;
        public string Version => "17.0";
        public string Name => "Microsoft Visual Studio";
        public string FullName => typeof(Dte).Assembly.Location;
        public string Edition => "Community";
        public int LocaleID => 1033;
        public bool SuppressUI { get; set; }

        /// <summary>
        /// Options, Projects and Solutions, Locations: the folder new solutions go to (Visual Studio's source\repos).
        /// </summary>
        public string ProjectsLocation { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "source", "repos");

        public object get_Properties(string category, string page) => new Collection(typeof(Properties), this,
            () => category == "Environment" && page == "ProjectsAndSolution" ? new[] { new Named(typeof(Property), "ProjectsLocation", ProjectsLocation, this) } : new Named[0]);
        public bool UserControl { get; set; } = true;
        public object ActiveSolutionProjects => _selection.Select(s => (s as ItemObject)?.Project ?? s)
            .OfType<ProjectObject>().Distinct().Select(p => p.Proxy).ToArray();
        public DocumentObject ActiveDocument { get; private set; }
        public IReadOnlyList<ComObject> Selection => _selection;
        public IReadOnlyList<DocumentObject> OpenDocuments => _documents;

        /// <summary>
        /// Selects the solution, projects or project items (handlers or their proxies) in Solution Explorer.
        /// </summary>
        public void Select(params object[] items)
        {
            _selection = items.Select(i => i as ComObject ?? Of(i)).ToList();
        }

        /// <summary>
        /// Opens the file in an editor (if it is not open) and makes it the active document.
        /// </summary>
        public DocumentObject OpenDocument(string path)
        {
            path = Path.GetFullPath(path);
            DocumentObject document = _documents.FirstOrDefault(d => SolutionObject.SamePath(d.FullName, path));
            if (document == null)
            {
                _documents.Add(document = new DocumentObject(this, path));
                Events.Documents.Raise("DocumentOpened", document.Proxy);
            }
            return ActiveDocument = document;
        }

        internal void CloseDocument(DocumentObject document)
        {
            Events.Documents.Raise("DocumentClosing", document.Proxy);
            _documents.Remove(document);
            if (ActiveDocument == document)
                ActiveDocument = _documents.LastOrDefault();
        }

        public void ExecuteCommand(string commandName, string commandArgs)
        {
            ExecutedCommands.Add((commandName + " " + commandArgs).Trim());
            Console.WriteLine($"VsHost: command {commandName} {commandArgs}");
        }

        public object OpenFile(string fileName, string viewKind) => OpenDocument(fileName).ActiveWindow;

        public bool IsFileOpen(string fileName, string viewKind) => _documents.Any(d => SolutionObject.SamePath(d.FullName, fileName));

        public object GetObject(string name) => Events.GetObject(name);

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject) => _shell.QueryService(ref guidService, ref riid, out ppvObject);
    }

    /// <summary>
    /// A collection (Projects, ProjectItems, Documents, SelectedItems, Properties): Count, Item by 1-based index or
    /// by name, and enumeration over the current members.
    /// </summary>
    public class Collection : ComObject
    {
        private readonly Func<IEnumerable<ComObject>> _items;

        public Collection(Type type, object parent, Func<IEnumerable<ComObject>> items) : base(type)
        {
            Parent = parent;
            _items = items;
        }

        public object Parent { get; }
        public int Count => _items().Count();

        public object Item(object index)
        {
            List<ComObject> items = _items().ToList();
            ComObject item = index is int i && i > 0 && i <= items.Count ? items[i - 1]
                : items.FirstOrDefault(x => string.Equals(x.Key, index as string, StringComparison.OrdinalIgnoreCase));
            return item ?? throw new ArgumentException("No item " + index + " in the collection.");
        }

        public IEnumerator GetEnumerator() => _items().Select(i => i.Proxy).ToList().GetEnumerator();
    }

    /// <summary>
    /// A small named object: a Property (Name, Value), SelectedItem and UIHierarchyItem (Name, Object, Project,
    /// ProjectItem), ToolWindows.
    /// </summary>
    public sealed class Named : ComObject
    {
        private readonly object _value;

        public Named(Type type, string name, object value, object dte) : base(type)
        {
            Name = name;
            _value = value;
            DTE = dte;
        }

        public override string Key => Name;
        public string Name { get; }
        public object DTE { get; }
        public object Value => _value is Func<object> get ? get() : _value;
        public object Object => Value;
        public object SolutionExplorer => Value;
        public object SelectedItems => Value;
        public object Project => Value as ProjectObject;
        public object ProjectItem => Value as ItemObject;
        public bool IsSelected => true;
    }

    /// <summary>
    /// Source control (SourceControl): the files a test puts under it (UnderSourceControl) are checked in until
    /// they are checked out; the check-outs asked for are recorded (CheckedOut).
    /// </summary>
    public sealed class SourceControlObject : ComObject
    {
        public SourceControlObject() : base(typeof(SourceControl))
        {
        }

        public List<string> UnderSourceControl { get; } = new List<string>();
        public List<string> CheckedOut { get; } = new List<string>();

        public bool IsItemUnderSCC(string itemName) => UnderSourceControl.Any(f => SolutionObject.SamePath(f, itemName));
        public bool IsItemCheckedOut(string itemName) => CheckedOut.Any(f => SolutionObject.SamePath(f, itemName));

        public bool CheckOutItem(string itemName)
        {
            CheckedOut.Add(itemName);
            Console.WriteLine("VsHost: checked out " + itemName);
            return true;
        }

        public bool CheckOutItems(ref object[] itemNames) => itemNames.All(name => CheckOutItem((string)name));
    }

    /// <summary>
    /// The events objects; the host raises their events with Raise (e.g. Solution.Raise("Opened")).
    /// </summary>
    public sealed class EventsObject : ComObject
    {
        public EventsObject() : base(typeof(Events), typeof(Events2))
        {
        }

        public EventSource Solution { get; } = new EventSource(typeof(SolutionEvents));
        public EventSource Documents { get; } = new EventSource(typeof(DocumentEvents));
        public EventSource Commands { get; } = new EventSource(typeof(CommandEvents));
        public EventSource CSharpItems { get; } = new EventSource(typeof(ProjectItemsEvents));
        public EventSource VBItems { get; } = new EventSource(typeof(ProjectItemsEvents));
        public EventSource Items { get; } = new EventSource(typeof(ProjectItemsEvents));
        public EventSource SolutionItems { get; } = new EventSource(typeof(ProjectItemsEvents));

        public object SolutionEvents => Solution;
        public object ProjectItemsEvents => Items;
        public object SolutionItemsEvents => SolutionItems;
        public object get_DocumentEvents(Document windowFilter) => Documents;
        public object get_CommandEvents(string guid, int id) => Commands;

        public object GetObject(string name)
        {
            switch (name)
            {
                case "CSharpProjectItemsEvents": return CSharpItems;
                case "VBProjectItemsEvents": return VBItems;
                default: throw new ArgumentException("No events object " + name);
            }
        }
    }

    public sealed class EventSource : ComObject
    {
        public EventSource(Type type) : base(type)
        {
        }
    }

    /// <summary>
    /// An open document and its window (Document, Window): saving raises DocumentEvents.DocumentSaved.
    /// </summary>
    public sealed class DocumentObject : ComObject
    {
        private readonly Dte _dte;

        public DocumentObject(Dte dte, string path) : base(typeof(Document))
        {
            _dte = dte;
            FullName = path;
            ActiveWindow = new WindowObject(Name, this);
        }

        public override string Key => FullName;
        public string FullName { get; internal set; }
        public string Name => System.IO.Path.GetFileName(FullName);
        public string Path => System.IO.Path.GetDirectoryName(FullName) + System.IO.Path.DirectorySeparatorChar;
        public string Kind => "{8E7B96A8-E33D-11D0-A6D5-00C04FB67F6A}";
        public object ProjectItem => _dte.Solution.FindProjectItem(FullName);
        public object DTE => _dte;
        public object Collection => _dte.Documents;
        public WindowObject ActiveWindow { get; }
        public bool Saved { get; set; } = true;
        public bool ReadOnly { get; set; }

        public void Activate() => _dte.OpenDocument(FullName);

        public vsSaveStatus Save(string fileName)
        {
            Saved = true;
            _dte.Events.Documents.Raise("DocumentSaved", Proxy);
            return vsSaveStatus.vsSaveSucceeded;
        }

        public void Close(vsSaveChanges save)
        {
            if (save == vsSaveChanges.vsSaveChangesYes && !Saved)
                Save(null);
            _dte.CloseDocument(this);
        }
    }

    /// <summary>
    /// A window (Window, Window2) of a document or of a tool-window frame.
    /// </summary>
    public sealed class WindowObject : ComObject
    {
        private readonly object _owner;

        public WindowObject(string caption, object owner) : base(typeof(Window), typeof(Window2))
        {
            Caption = caption;
            _owner = owner;
        }

        public string Caption { get; set; }
        public bool IsFloating { get; set; }
        public object Document => _owner as DocumentObject;
        public object ProjectItem => (_owner as DocumentObject)?.ProjectItem;
        public object Object => (_owner as WindowFrame)?.Pane;

        public bool Visible
        {
            get => (_owner as WindowFrame)?.IsVisible() == 0 || _owner is DocumentObject;
            set
            {
                if (value)
                    (_owner as WindowFrame)?.Show();
                else
                    (_owner as WindowFrame)?.Hide();
            }
        }

        public void Activate() => Visible = true;

        public void Close(vsSaveChanges saveChanges)
        {
            (_owner as DocumentObject)?.Close(saveChanges);
            (_owner as WindowFrame)?.CloseFrame(0);
        }
    }

    /// <summary>
    /// The status bar (StatusBar): text and progress are printed.
    /// </summary>
    public sealed class StatusBarObject : ComObject
    {
        private string _text = "";

        public StatusBarObject() : base(typeof(StatusBar))
        {
        }

        public string Text
        {
            get => _text;
            set => Console.WriteLine("VsHost status: " + (_text = value));
        }

        public void Clear() => _text = "";
        public void Highlight(bool highlight)
        {
        }

        public void Animate(bool on, object animationType)
        {
        }

        public bool ShowTextUpdates(bool textUpdates) => true;

        public void Progress(bool inProgress, string label, int amountCompleted, int total)
        {
            if (inProgress)
                Text = $"{label} ({amountCompleted}/{total})";
        }
    }
}
