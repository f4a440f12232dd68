using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using WelveLio;
using WelveLio.Controllers;
using WelveLio.UI;
using WelveLio.UI.Helpers;
using WelveLio.UI.ToolWindows;
using WelveLio.UI.ToolWindows.FetchXMLResults;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// The XrmToolkit package: Visual Studio loads it in the background when a solution opens (or none is open). It
/// creates the controller of the Visual Studio events, which registers the menu commands, wires the events of
/// Visual Studio and of the menus to it, registers the tool windows' commands and opens a linked solution that is
/// already open. Its statics show the product's messages and splash screen.
/// </summary>
[PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
[Guid(UIGuidList.guidXrmToolkitPackage)]
[ProvideMenuResource("Menus.ctmenu", 1)]
[ProvideToolWindow(typeof(XrmToolkitToolWindow))]
[ProvideToolWindow(typeof(FetchXMLResults), MultiInstances = true, Transient = true)]
[ProvideToolWindow(typeof(PluginsToolWindow))]
[ProvideAutoLoad(VSConstants.UICONTEXT.SolutionExists_string, PackageAutoLoadFlags.BackgroundLoad)]
[ProvideAutoLoad(VSConstants.UICONTEXT.NoSolution_string, PackageAutoLoadFlags.BackgroundLoad)]
public sealed class XrmToolkit : AsyncPackage
{
    #region Member Variables

    /// <summary>
    /// The instance id of the FetchXML results window of each file (one window per file).
    /// </summary>
    private readonly Dictionary<string, int> _fetchXmlResultsWindowIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

    #endregion

    #region Properties

    public static XrmToolkit Instance { get; private set; }

    public static Version XrmToolkitVersion { get; private set; } = typeof(XrmToolkit).Assembly.GetName().Version;

    /// <summary>
    /// The version of the Visual Studio the package runs in (14.0 for Visual Studio 2015 ...).
    /// </summary>
    public static Version VisualStudioVersion { get; private set; }

    public DTE2 Application { get; private set; }

    public VisualStudioEventController VisualStudioEventController { get; private set; }

    public XrmToolkitLogic XrmToolkitLogic { get; private set; }

    #endregion

    #region Initialization

    protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
    {
        await base.InitializeAsync(cancellationToken, progress);
        Instance = this;
        XrmToolkitVersion = GetType().Assembly.GetName().Version;

        await JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
        Application = await GetServiceAsync(typeof(DTE)) as DTE2;
        VisualStudioVersion = Version.TryParse(Application?.Version, out Version visualStudioVersion) ? visualStudioVersion : new Version(0, 0);
        OleMenuCommandService menuCommandService = await GetServiceAsync(typeof(IMenuCommandService)) as OleMenuCommandService;
        AssemblyLogger.LogInfo($"XrmToolkit {XrmToolkitVersion} loading in Visual Studio {VisualStudioVersion}.");

        VisualStudioEventController = new VisualStudioEventController(Application, menuCommandService, JoinableTaskFactory);
        VisualStudioEventController.MenuCommandLogic.Initialize();
        VisualStudioEventController.AdviseEvents();
        XrmToolkitLogic = new XrmToolkitLogic(Application);

        XrmToolkitToolWindowCommand.Initialize(this);
        FetchXMLResultsCommand.Initialize(this);

        VisualStudioEventController.OpenLinkedSolution();
        AssemblyLogger.LogInfo("XrmToolkit loaded.");
    }

    /// <summary>
    /// Creates the tool windows; the explorer shows the cache of the organization connected to.
    /// </summary>
    protected override WindowPane InstantiateToolWindow(Type toolWindowType)
    {
        WindowPane pane = base.InstantiateToolWindow(toolWindowType);
        if (pane is XrmToolkitToolWindow explorer && VisualStudioEventController != null)
        {
            explorer.Control?.Initialize(VisualStudioEventController.CacheController);
        }
        return pane;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            VisualStudioEventController?.Dispose();
            VisualStudioEventController = null;
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Tool Windows

    /// <summary>
    /// The FetchXML results window of the file (created when there is none), showing its results.
    /// </summary>
    public static FetchXMLResults CreateFetchXmlResultsToolWindow(ProjectItem projectItem)
    {
        ThreadHelper.ThrowIfNotOnUIThread();
        string filePath = projectItem.get_FileNames(1);
        if (!Instance._fetchXmlResultsWindowIds.TryGetValue(filePath, out int id))
        {
            id = Instance._fetchXmlResultsWindowIds.Count;
            Instance._fetchXmlResultsWindowIds.Add(filePath, id);
        }
        FetchXMLResults window = Instance.FindToolWindow(typeof(FetchXMLResults), id, true) as FetchXMLResults;
        if (window?.Frame == null)
        {
            throw new NotSupportedException("Cannot create the FetchXML results window.");
        }
        window.Caption = "Fetch XML Results - " + projectItem.Name;
        window.File = projectItem;
        return window;
    }

    #endregion

    #region Solution

    /// <summary>
    /// Saves the solution file, on the UI thread (the code generation calls it from a background thread).
    /// </summary>
    public static void UpdateSolutionFile(Solution solution)
    {
        ThreadHelper.JoinableTaskFactory.Run(async () =>
        {
            await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync();
            if (!string.IsNullOrEmpty(solution?.FullName))
            {
                AssemblyLogger.LogInfo("Saving the solution file: " + solution.FullName);
                solution.SaveAs(solution.FullName);
            }
        });
    }

    #endregion

    #region Messages

    public static void ShowErrorMessage(string message, string title, Exception exception = null, IWin32Window owner = null)
    {
        if (exception != null)
        {
            AssemblyLogger.LogException(exception, LogSeverity.Error, message);
            message += Environment.NewLine + exception.Message;
        }
        else
        {
            AssemblyLogger.LogError(message);
        }
        XtraMessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static void ShowInformationMessage(string message, string title)
    {
        AssemblyLogger.LogInfo(message);
        XtraMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static DialogResult ShowMessageBox(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return XtraMessageBox.Show(message, title, buttons, icon);
    }

    public static void ShowSplashScreen(string caption, string description)
    {
        SplashScreenProgressHelper.ShowSplashScreen(caption, description);
    }

    public static void HideSplashScreen()
    {
        SplashScreenProgressHelper.HideSplashScreen();
    }

    #endregion
}
