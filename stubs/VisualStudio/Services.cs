// Stands in for Visual Studio (the host): the shell services over the solution model: the UI shell whose tool-window
// frames are WinForms windows hosting the pane's control, the project-documents tracker (its OnAfter... members,
// called by the solution model or the host, reach the advised sinks), IVsSolution and the projects' hierarchies,
// the selection monitor, the status bar and the output window (printed to stdout).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudio
{
    /// <summary>
    /// SVsUIShell: creates and finds tool-window frames, shows message boxes.
    /// </summary>
    public sealed class UIShell : ComObject
    {
        private const int E_FAIL = unchecked((int)0x80004005);

        public UIShell() : base(typeof(IVsUIShell))
        {
        }

        public List<WindowFrame> Frames { get; } = new List<WindowFrame>();

        public int FindToolWindow(uint grfFTW, ref Guid rguidPersistenceSlot, out IVsWindowFrame ppWindowFrame)
        {
            return FindToolWindowEx(grfFTW, ref rguidPersistenceSlot, 0, out ppWindowFrame);
        }

        public int FindToolWindowEx(uint grfFTW, ref Guid rguidPersistenceSlot, uint dwToolWinId, out IVsWindowFrame ppWindowFrame)
        {
            Guid slot = rguidPersistenceSlot;
            ppWindowFrame = (IVsWindowFrame)Frames.FirstOrDefault(f => f.Slot == slot && f.Id == dwToolWinId)?.Proxy;
            return ppWindowFrame == null ? E_FAIL : 0;
        }

        public int CreateToolWindow(uint grfCTW, uint dwToolWindowId, object punkTool, ref Guid rclsidTool, ref Guid rguidPersistenceSlot,
            ref Guid rguidAutoActivate, IOleServiceProvider psp, string pszCaption, int[] pfDefaultPosition, out IVsWindowFrame ppWindowFrame)
        {
            WindowFrame frame = new WindowFrame(this, rguidPersistenceSlot, dwToolWindowId, punkTool, pszCaption);
            Frames.Add(frame);
            ppWindowFrame = (IVsWindowFrame)frame.Proxy;
            return 0;
        }

        public int ShowMessageBox(uint dwCompRole, ref Guid rclsidComp, string pszTitle, string pszText, string pszHelpFile, uint dwHelpContextID,
            OLEMSGBUTTON msgbtn, OLEMSGDEFBUTTON msgdefbtn, OLEMSGICON msgicon, int fSysAlert, out int pnResult)
        {
            MessageBoxButtons buttons = msgbtn == OLEMSGBUTTON.OLEMSGBUTTON_YESNO ? MessageBoxButtons.YesNo
                : msgbtn == OLEMSGBUTTON.OLEMSGBUTTON_YESNOCANCEL ? MessageBoxButtons.YesNoCancel
                : msgbtn == OLEMSGBUTTON.OLEMSGBUTTON_OKCANCEL ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            pnResult = (int)MessageBox.Show(string.IsNullOrEmpty(pszTitle) ? pszText : pszTitle + "\n\n" + pszText, "Microsoft Visual Studio", buttons);
            return 0;
        }

        public int GetDialogOwnerHwnd(out IntPtr phwnd)
        {
            phwnd = IntPtr.Zero;
            return 0;
        }

        public int GetAppName(out string pbstrAppName)
        {
            pbstrAppName = "Microsoft Visual Studio";
            return 0;
        }

        public int EnableModeless(int fEnable) => 0;
        public int SetWaitCursor() => 0;
        public int UpdateCommandUI(int fImmediateUpdate) => 0;
        public int RefreshPropertyBrowser(int dispid) => 0;
    }

    /// <summary>
    /// A tool window's frame (IVsWindowFrame): Show opens a WinForms window hosting the pane's Window control;
    /// closing the window hides the frame, as Visual Studio's tool windows do.
    /// </summary>
    public sealed class WindowFrame : ComObject
    {
        private readonly UIShell _shell;
        private readonly Dictionary<int, object> _properties = new Dictionary<int, object>();
        private readonly List<IVsWindowFrameNotify> _notify = new List<IVsWindowFrameNotify>();
        private Form _form;

        public WindowFrame(UIShell shell, Guid slot, uint id, object pane, string caption) : base(typeof(IVsWindowFrame), typeof(IVsWindowFrame2))
        {
            _shell = shell;
            Slot = slot;
            Id = id;
            Pane = pane;
            _properties[(int)__VSFPROPID.VSFPROPID_Caption] = caption;
            _properties[(int)__VSFPROPID.VSFPROPID_DocView] = pane;
            _properties[(int)__VSFPROPID.VSFPROPID_ExtWindowObject] = new WindowObject(caption, this).Proxy;
        }

        public Guid Slot { get; }
        public uint Id { get; }
        public object Pane { get; }

        /// <summary>
        /// The window that shows the frame, once shown.
        /// </summary>
        public Form Form => _form;

        public int Show()
        {
            if (_form == null)
            {
                _form = new Form { Text = _properties[(int)__VSFPROPID.VSFPROPID_Caption] as string, Width = 800, Height = 600 };
                Control control = (Pane as WindowPane)?.Window as Control ?? (Pane as WindowPane)?.Content as Control;
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    _form.Controls.Add(control);
                }
                _form.FormClosing += (sender, e) =>
                {
                    uint options = 0;
                    foreach (IVsWindowFrameNotify notify in _notify.ToList())
                        (notify as IVsWindowFrameNotify2)?.OnClose(ref options);
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true;
                        _form.Hide();
                    }
                };
            }
            _form.Show();
            _form.Activate();
            _notify.ForEach(n => n.OnShow(1));
            return 0;
        }

        public int ShowNoActivate() => Show();

        public int Hide()
        {
            _form?.Hide();
            return 0;
        }

        public int IsVisible() => _form?.Visible == true ? 0 : 1;

        public int IsOnScreen(out int pfOnScreen)
        {
            pfOnScreen = _form?.Visible == true ? 1 : 0;
            return 0;
        }

        public int CloseFrame(uint grfSaveOptions)
        {
            _shell.Frames.Remove(this);
            _form?.Dispose();
            _form = null;
            return 0;
        }

        public int GetProperty(int propid, out object pvar)
        {
            _properties.TryGetValue(propid, out pvar);
            return 0;
        }

        public int SetProperty(int propid, object var)
        {
            _properties[propid] = var;
            if (propid == (int)__VSFPROPID.VSFPROPID_Caption && _form != null)
                _form.Text = var as string;
            return 0;
        }

        public int GetGuidProperty(int propid, out Guid pguid)
        {
            pguid = _properties.TryGetValue(propid, out object value) && value is Guid guid ? guid : Guid.Empty;
            return 0;
        }

        public int SetGuidProperty(int propid, ref Guid rguid)
        {
            _properties[propid] = rguid;
            return 0;
        }

        public int Advise(IVsWindowFrameNotify pNotify, out uint pdwCookie)
        {
            _notify.Add(pNotify);
            pdwCookie = (uint)_notify.Count;
            return 0;
        }

        public int Unadvise(uint dwCookie) => 0;
    }

    /// <summary>
    /// SVsTrackProjectDocuments (IVsTrackProjectDocuments2): advised sinks hear of files added, removed, renamed.
    /// </summary>
    public sealed class TrackDocuments : ComObject
    {
        private readonly Dictionary<uint, IVsTrackProjectDocumentsEvents2> _sinks = new Dictionary<uint, IVsTrackProjectDocumentsEvents2>();
        private uint _cookie;

        public TrackDocuments() : base(typeof(IVsTrackProjectDocuments2))
        {
        }

        public int AdviseTrackProjectDocumentsEvents(IVsTrackProjectDocumentsEvents2 pEventSink, out uint pdwCookie)
        {
            _sinks[pdwCookie = ++_cookie] = pEventSink;
            return 0;
        }

        public int UnadviseTrackProjectDocumentsEvents(uint dwCookie)
        {
            _sinks.Remove(dwCookie);
            return 0;
        }

        public int OnAfterAddFilesEx(IVsProject pProject, int cFiles, string[] rgpszMkDocuments, VSADDFILEFLAGS[] rgFlags)
        {
            return Each(s => s.OnAfterAddFilesEx(1, cFiles, new[] { pProject }, new[] { 0 }, rgpszMkDocuments, rgFlags));
        }

        public int OnAfterRemoveFiles(IVsProject pProject, int cFiles, string[] rgpszMkDocuments, VSREMOVEFILEFLAGS[] rgFlags)
        {
            return Each(s => s.OnAfterRemoveFiles(1, cFiles, new[] { pProject }, new[] { 0 }, rgpszMkDocuments, rgFlags));
        }

        public int OnAfterRenameFiles(IVsProject pProject, int cFiles, string[] rgszMkOldNames, string[] rgszMkNewNames, VSRENAMEFILEFLAGS[] rgFlags)
        {
            return Each(s => s.OnAfterRenameFiles(1, cFiles, new[] { pProject }, new[] { 0 }, rgszMkOldNames, rgszMkNewNames, rgFlags));
        }

        private int Each(Func<IVsTrackProjectDocumentsEvents2, int> call)
        {
            foreach (IVsTrackProjectDocumentsEvents2 sink in _sinks.Values.ToList())
                call(sink);
            return 0;
        }
    }

    /// <summary>
    /// SVsSolution (IVsSolution): the solution's folder and file, projects by unique name or GUID, solution events.
    /// </summary>
    public sealed class SolutionService : ComObject
    {
        private readonly Dte _dte;
        private readonly List<IVsSolutionEvents> _sinks = new List<IVsSolutionEvents>();

        public SolutionService(Dte dte) : base(typeof(IVsSolution))
        {
            _dte = dte;
            ((EnvDTE._dispSolutionEvents_Event)dte.Events.Solution.Proxy).Opened += () => _sinks.ForEach(s => s.OnAfterOpenSolution(null, 0));
            ((EnvDTE._dispSolutionEvents_Event)dte.Events.Solution.Proxy).BeforeClosing += () => _sinks.ForEach(s => s.OnBeforeCloseSolution(null));
            ((EnvDTE._dispSolutionEvents_Event)dte.Events.Solution.Proxy).AfterClosing += () => _sinks.ForEach(s => s.OnAfterCloseSolution(null));
        }

        public int GetSolutionInfo(out string pbstrSolutionDirectory, out string pbstrSolutionFile, out string pbstrUserOptsFile)
        {
            string file = _dte.Solution.FullName;
            pbstrSolutionDirectory = file == "" ? null : System.IO.Path.GetDirectoryName(file) + System.IO.Path.DirectorySeparatorChar;
            pbstrSolutionFile = file == "" ? null : file;
            pbstrUserOptsFile = file == "" ? null : System.IO.Path.ChangeExtension(file, ".suo");
            return 0;
        }

        public int GetProjectOfUniqueName(string pszUniqueName, out IVsHierarchy ppHierarchy)
        {
            ppHierarchy = (IVsHierarchy)_dte.Solution.AllProjects.FirstOrDefault(p => p.UniqueName == pszUniqueName
                || SolutionObject.SamePath(p.FullName, pszUniqueName))?.Hierarchy;
            return ppHierarchy == null ? unchecked((int)0x80004005) : 0;
        }

        public int GetProjectOfGuid(ref Guid rguidProjectID, out IVsHierarchy ppHierarchy)
        {
            Guid guid = rguidProjectID;
            ppHierarchy = (IVsHierarchy)_dte.Solution.AllProjects.FirstOrDefault(p => p.Guid == guid)?.Hierarchy;
            return ppHierarchy == null ? unchecked((int)0x80004005) : 0;
        }

        public int GetGuidOfProject(IVsHierarchy pHierarchy, out Guid pguidProjectID)
        {
            pguidProjectID = ((HierarchyObject)Of(pHierarchy)).Project.Guid;
            return 0;
        }

        public int GetUniqueNameOfProject(IVsHierarchy pHierarchy, out string pbstrUniqueName)
        {
            pbstrUniqueName = ((HierarchyObject)Of(pHierarchy)).Project.UniqueName;
            return 0;
        }

        public int AdviseSolutionEvents(IVsSolutionEvents pSink, out uint pdwCookie)
        {
            _sinks.Add(pSink);
            pdwCookie = (uint)_sinks.Count;
            return 0;
        }

        public int UnadviseSolutionEvents(uint dwCookie) => 0;
    }

    /// <summary>
    /// A project's hierarchy (IVsHierarchy, IVsProject): its automation object, name, folder, GUID and items.
    /// </summary>
    public sealed class HierarchyObject : ComObject
    {
        private const uint Root = unchecked((uint)-2);

        public HierarchyObject(ProjectObject project) : base(typeof(IVsHierarchy), typeof(IVsUIHierarchy), typeof(IVsProject))
        {
            Project = project;
        }

        public ProjectObject Project { get; }

        public int GetProperty(uint itemid, int propid, out object pvar)
        {
            ItemObject item = itemid == Root ? null : Project.ItemById(itemid);
            switch (propid)
            {
                case (int)__VSHPROPID.VSHPROPID_ExtObject: pvar = item?.Proxy ?? Project.Proxy; break;
                case (int)__VSHPROPID.VSHPROPID_Name: pvar = item?.Name ?? Project.Name; break;
                case (int)__VSHPROPID.VSHPROPID_ProjectDir: pvar = Project.Folder; break;
                default: pvar = null; return unchecked((int)0x80004001);
            }
            return 0;
        }

        public int GetGuidProperty(uint itemid, int propid, out Guid pguid)
        {
            pguid = propid == (int)__VSHPROPID.VSHPROPID_ProjectIDGuid ? Project.Guid : new Guid(Project.Kind);
            return 0;
        }

        public int GetCanonicalName(uint itemid, out string pbstrName) => GetMkDocument(itemid, out pbstrName);

        public int GetMkDocument(uint itemid, out string pbstrMkDocument)
        {
            pbstrMkDocument = itemid == Root ? Project.FullName : Project.ItemById(itemid)?.Path;
            return 0;
        }
    }

    /// <summary>
    /// SVsShellMonitorSelection (IVsMonitorSelection): the selected project or item, and the UI contexts
    /// SolutionExists / NoSolution.
    /// </summary>
    public sealed class MonitorSelection : ComObject
    {
        private static readonly Guid SolutionExists = new Guid("f1536ef8-92ec-443c-9ed7-fdadf150da82");
        private static readonly Guid NoSolution = new Guid("adfc4e64-0397-11d1-9f4e-00a0c911004f");
        private readonly Dte _dte;
        private readonly List<Guid> _contexts = new List<Guid>();

        public MonitorSelection(Dte dte) : base(typeof(IVsMonitorSelection))
        {
            _dte = dte;
        }

        public int GetCurrentSelection(out IntPtr ppHier, out uint pitemid, out IVsMultiItemSelect ppMIS, out IntPtr ppSC)
        {
            ComObject selected = _dte.Selection.FirstOrDefault();
            ProjectObject project = selected as ProjectObject ?? (selected as ItemObject)?.Project;
            ppHier = project == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(project.Hierarchy);
            pitemid = (selected as ItemObject)?.Id ?? unchecked((uint)-2);
            ppMIS = null;
            ppSC = IntPtr.Zero;
            return 0;
        }

        public int GetCmdUIContextCookie(ref Guid rguidCmdUI, out uint pdwCmdUICookie)
        {
            if (!_contexts.Contains(rguidCmdUI))
                _contexts.Add(rguidCmdUI);
            pdwCmdUICookie = (uint)_contexts.IndexOf(rguidCmdUI) + 1;
            return 0;
        }

        public int IsCmdUIContextActive(uint dwCmdUICookie, out int pfActive)
        {
            Guid context = _contexts[(int)dwCmdUICookie - 1];
            pfActive = context == (_dte.Solution.IsOpen ? SolutionExists : NoSolution) ? 1 : 0;
            return 0;
        }

        public int AdviseSelectionEvents(IVsSelectionEvents pSink, out uint pdwCookie)
        {
            pdwCookie = 1;
            return 0;
        }

        public int UnadviseSelectionEvents(uint dwCookie) => 0;
    }

    /// <summary>
    /// SVsStatusbar (IVsStatusbar): text and progress go to the DTE status bar, which prints them.
    /// </summary>
    public sealed class Statusbar : ComObject
    {
        private readonly StatusBarObject _bar;

        public Statusbar(StatusBarObject bar) : base(typeof(IVsStatusbar))
        {
            _bar = bar;
        }

        public int SetText(string pszText)
        {
            _bar.Text = pszText;
            return 0;
        }

        public int GetText(out string pszText)
        {
            pszText = _bar.Text;
            return 0;
        }

        public int Progress(ref uint pdwCookie, int fInProgress, string pwszLabel, uint nComplete, uint nTotal)
        {
            _bar.Progress(fInProgress != 0, pwszLabel, (int)nComplete, (int)nTotal);
            return 0;
        }

        public int Animation(int fOnOff, ref object pvIcon) => 0;
        public int Clear() => 0;
        public int FreezeOutput(int fFreeze) => 0;

        public int IsFrozen(out int pfFrozen)
        {
            pfFrozen = 0;
            return 0;
        }
    }

    /// <summary>
    /// SVsOutputWindow (IVsOutputWindow) and its panes (IVsOutputWindowPane): output is printed to stdout.
    /// </summary>
    public sealed class OutputWindow : ComObject
    {
        private readonly Dictionary<Guid, OutputWindow> _panes = new Dictionary<Guid, OutputWindow>();
        private string _name;

        public OutputWindow() : base(typeof(IVsOutputWindow), typeof(IVsOutputWindowPane))
        {
        }

        public int CreatePane(ref Guid rguidPane, string pszPaneName, int fInitVisible, int fClearWithSolution)
        {
            _panes[rguidPane] = new OutputWindow { _name = pszPaneName };
            return 0;
        }

        public int GetPane(ref Guid rguidPane, out IVsOutputWindowPane ppPane)
        {
            if (!_panes.ContainsKey(rguidPane))
                CreatePane(ref rguidPane, "Output", 1, 0);
            ppPane = (IVsOutputWindowPane)_panes[rguidPane].Proxy;
            return 0;
        }

        public int DeletePane(ref Guid rguidPane) => _panes.Remove(rguidPane) ? 0 : 1;

        public int OutputString(string pszOutputString)
        {
            Console.Write(pszOutputString);
            return 0;
        }

        public int OutputStringThreadSafe(string pszOutputString) => OutputString(pszOutputString);

        public int GetName(ref string pbstrPaneName)
        {
            pbstrPaneName = _name;
            return 0;
        }

        public int SetName(string pszPaneName)
        {
            _name = pszPaneName;
            return 0;
        }

        public int Activate() => 0;
        public int Hide() => 0;
        public int Clear() => 0;
    }
}
