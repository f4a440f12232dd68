/*
 * Handles the Visual Studio item context-menu commands that tie project files to a CRM
 * organization and act on them: adding and removing links, publishing, editing, comparing with
 * CRM, resetting a sitemap and running FetchXML. Every command is a pair: a BeforeQueryStatus
 * handler that first hides the command and shows it only when the current selection fits,
 * sometimes with a new caption, and a Clicked handler that looks up the selection again before
 * acting. Both sides map a ProjectItem to its linked FileBase through the controller's
 * FileController, and a null result means the item is not linked. Link changes are made to the
 * in-memory project model first and then persisted by saving the XrmToolkitFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Xrm.Sdk;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using WelveLio.Controllers;
using WelveLio.Extensions;
using WelveLio.Helpers;
using WelveLio.UI.Forms;
using WelveLio.UI.Helpers;
using WelveLio.UI.ToolWindows.FetchXMLResults;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.UI.Menus
{
    /// <summary>
    /// Holds no selection state of its own: every handler reads the current selection from the DTE
    /// at the moment it runs, so status and click handlers can be called in any order.
    /// </summary>
    public class ItemMenuCommandLogic
    {
        /// <summary>
        /// The publish and compare handlers compare the command's ID with these values to pick
        /// their source: the Item IDs take the Solution Explorer selection, and the Document IDs
        /// take the project item behind the active editor window.
        /// </summary>
        private const int ItemPublishMenuCommandId = 276;
        private const int ItemPublishDocumentMenuCommandId = 20993;
        private const int ItemCompareCrmMenuCommandId = 329;
        private const int ItemCompareCrmDocumentMenuCommandId = 20994;

        /// <summary>
        /// Automation root used to read the selection and the active document, run IDE commands and
        /// open or link windows.
        /// </summary>
        private DTE2 _application;
        /// <summary>
        /// Supplies the file-to-CRM mapping, the organization connection and the publish and plugin
        /// operations that the handlers delegate to.
        /// </summary>
        private VisualStudioEventController _visualStudioController;

        public ItemMenuCommandLogic(DTE2 application, VisualStudioEventController visualStudioController)
        {
            this._application = application;
            this._visualStudioController = visualStudioController;
        }

        #region "Item Commands"

        /// <summary>
        /// Shown for a single valid file inside a project in one of two cases. Either the solution
        /// is already linked, the user is logged on and the file is not yet mapped, or the solution
        /// is not linked and the project type is valid, in which case the click handler links the
        /// solution first.
        /// </summary>
        public void AddFileToCRM_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // Hiding first means any early exit, such as a multi-item selection, leaves the
            // command invisible.
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems = _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1
                    && VisualStudioEventController.IsValidFileType(selectedItems[0])
                    && VisualStudioEventController.IsLinkedToAProject(selectedItems[0]))
            {
                menuCommand.Text = "Add '" + System.IO.Path.GetFileName(selectedItems[0].Name) + "' to CRM";
                FileBase mappedItem = _visualStudioController.FileController.FindFile(selectedItems[0]);
                if ((_visualStudioController.FileController.SolutionIsLinkedToCRM &&
                            _visualStudioController.FileController.IsLoggedOnToOrganization &&
                            mappedItem == null) ||
                        (!_visualStudioController.FileController.SolutionIsLinkedToCRM &&
                            _visualStudioController.IsValidProjectType(selectedItems[0])))
                    menuCommand.Visible = true;
            }
        }

        /// <summary>
        /// Links the solution on demand and then checks the link again, so if linking does not
        /// leave the solution linked nothing else happens.
        /// </summary>
        public async Task AddFileToCRM_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems = _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                if (!_visualStudioController.FileController.SolutionIsLinkedToCRM)
                    _visualStudioController.LinkOrganization();

                if (_visualStudioController.FileController.SolutionIsLinkedToCRM)
                {
                    ProjectItem projectItem = selectedItems[0];
                    // Resolves the toolkit's project record for the containing project; when none
                    // exists yet, a new one is built for the current organization, but it is only
                    // attached to the organization after the dialog is confirmed.
                    Common.Helpers.IVsProject vsProject = _visualStudioController.FileController.GetProject(projectItem.ContainingProject);
                    WelveLio.Common.ApplicationObjects.Project project =
                        _visualStudioController.FileController.GetProject(vsProject);
                    if (project == null)
                        project = Common.ApplicationObjects.Project.CreateFromVSProject(vsProject, _visualStudioController.CurrentOrganization);

                    // The concrete FileBase subtype is chosen from the item's file name, and its
                    // path is stored relative to the project file's folder so the mapping does not
                    // depend on where the solution sits on disk.
                    var file =
                        Activator.CreateInstance(Common.Helpers.FileHelper.GetObjectType(projectItem.Name)) as FileBase;
                    file.RelativeFilePath = Common.Helpers.FileHelper.GetRelativePath(
                        Path.GetDirectoryName(vsProject.FilePath),
                        VisualStudioHelper.GetFilePath(projectItem));
                    frmAddCRMFile frmAddCRMFile = new frmAddCRMFile(_visualStudioController, project, file);
                    // Only an OK result adds the project and file to the model and saves the
                    // toolkit file, so cancelling the dialog leaves nothing changed.
                    if (frmAddCRMFile.ShowDialog() == DialogResult.OK)
                    {
                        _visualStudioController.FileController.CurrentOrganization.AddProject(project);
                        project.AddFile(file);
                        _visualStudioController.FileController.XrmToolkitFile.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Shown when at least one selected item is mapped to CRM; the singular caption depends on
        /// the number of selected items, not on how many of them are mapped.
        /// </summary>
        public void RemoveLinkToCRM_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems = _application.GetSelectedProjectItems();
            List<FileBase> filesSelected =
                selectedItems.Select(item => _visualStudioController.FileController.FindFile(item)).Where(i => i != null)
                             .ToList();
            if (filesSelected.Any())
            {
                menuCommand.Visible = true;
                menuCommand.Text = "Remove Links to CRM";
                if (selectedItems.Count == 1)
                    menuCommand.Text = "Remove link to CRM";
            }
        }

        /// <summary>
        /// Only a Yes answer removes the links; No and Cancel both leave everything as it was. Each
        /// file is removed from the project it belongs to, and the toolkit file is saved once after
        /// the loop.
        /// </summary>
        public async Task RemoveLinkToCRM_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            List<FileBase> filesSelected =
                selectedItems.Select(item => _visualStudioController.FileController.FindFile(item)).Where(i => i != null)
                             .ToList();
            if (filesSelected.Any())
            {
                string message = "Are you sure that you want to remove all the links to CRM?";
                if (selectedItems.Count == 1)
                    message = "Are you sure that you want to remove the link to CRM?";

                if (XrmToolkit.ShowMessageBox(message, "Remove Link/s to CRM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (FileBase file in filesSelected)
                        file.Project.RemoveFile(file);
                    _visualStudioController.FileController.XrmToolkitFile.Save();
                }
            }
        }

        /// <summary>
        /// The item variant reads the Solution Explorer selection, while the document variant uses
        /// the active document's project item and stays empty when there is no active document.
        /// </summary>
        public void PublishToCRM_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems = new List<ProjectItem>();
            if (menuCommand.CommandID.ID == ItemPublishMenuCommandId)
                selectedItems = _application.GetSelectedProjectItems();
            else if (menuCommand.CommandID.ID == ItemPublishDocumentMenuCommandId &&
                     _application.ActiveDocument?.ProjectItem != null)
                selectedItems = new List<ProjectItem>() { _application.ActiveDocument?.ProjectItem };

            List<FileBase> filesSelected =
                selectedItems.Select(item => _visualStudioController.FileController.FindFile(item)).Where(i => i != null)
                             .ToList();
            if (filesSelected.Any())
            {
                // Visible only if at least one mapped file has a type listed in
                // ValidFileTypesForPublishing; unmapped items never count.
                if (filesSelected.Where(item => Common.Helpers.FileHelper.ValidFileTypesForPublishing.Contains(Common.Helpers.FileHelper.GetXrmToolkitType(item))).Any()) //Allows only valid file types for publishig to be published
                {
                    menuCommand.Visible = true;
                    menuCommand.Text = "Publish selected items to CRM";
                    if (selectedItems.Count == 1)
                        menuCommand.Text = "Publish '" + selectedItems.First().Name + "' to CRM";
                }
            }
        }

        /// <summary>
        /// Takes its source items the same way as the status handler, so publishing from the editor
        /// acts on the active document only.
        /// </summary>
        public async Task PublishToCRM_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems = new List<ProjectItem>();
            if (menuCommand.CommandID.ID == ItemPublishMenuCommandId)
                selectedItems = _application.GetSelectedProjectItems();
            else if (menuCommand.CommandID.ID == ItemPublishDocumentMenuCommandId &&
                     _application.ActiveDocument?.ProjectItem != null)
                selectedItems = new List<ProjectItem>() { _application.ActiveDocument?.ProjectItem };

            if (selectedItems.Count >= 1)
            {
                List<FileBase> filesSelected =
                    selectedItems.Select(item => _visualStudioController.FileController.FindFile(item))
                                 .Where(i => i != null).ToList();
                if (filesSelected.Any())
                {
                    // Collects items that are open in an editor with unsaved changes and are
                    // mapped to CRM, so unsaved unmapped files never trigger the prompt.
                    List<ProjectItem> docsNotSaved =
                        selectedItems.Where(item => item.Document != null && !item.Document.Saved && _visualStudioController.FileController.FindFile(item) != null).ToList();
                    // Picks the wording by mapped-file count: one mapped file gives "file has",
                    // two or more give "file/s have".
                    string fileiOrFiles = filesSelected.Count == 1 ? "file has" : "file/s have";

                    // The question is asked only when some document is unsaved; with none, the
                    // publish goes ahead without a prompt.
                    if (!docsNotSaved.Any() || XrmToolkit.ShowMessageBox(
                            "The " + fileiOrFiles +
                            " pending changes and will be saved before publishing. Would you like to continue?",
                            "Pending Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // Saving happens before the push so the content sent to CRM matches what
                        // is in the editors.
                        foreach (ProjectItem item in docsNotSaved)
                            item.Document.Save();

                        // The splash screen is closed before the results are processed, so any
                        // message raised by ProcessPublishResults is not hidden behind it, and the
                        // using block disposes the helper afterwards.
                        using (SplashScreenProgressHelper progressHelper = new SplashScreenProgressHelper())
                        {
                            List<PushToCrmResult> results =
                                await _visualStudioController.PushToCrm(filesSelected, true, progressHelper);
                            progressHelper.CloseSplashScreen();
                            _visualStudioController.ProcessPublishResults(results);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shown only for a single mapped item whose extension is .crmsitemap, compared without
        /// regard to case.
        /// </summary>
        public void LoadDefaultSitemap_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
                menuCommand.Visible = _visualStudioController.FileController.FindFile(selectedItems[0]) != null &&
                    System.IO.Path.GetExtension(selectedItems.First().GetFileName())?.ToLowerInvariant() ==
                 ".crmsitemap";
        }

        /// <summary>
        /// Repeats the mapping and extension checks and then requires a Yes before overwriting the
        /// linked sitemap file.
        /// </summary>
        public async Task LoadDefaultSitemap_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                FileBase crmItem = _visualStudioController.FileController.FindFile(selectedItems[0]);
                if (crmItem != null)
                {
                    if (System.IO.Path.GetExtension(selectedItems.First().GetFileName())?.ToLowerInvariant() ==
                             ".crmsitemap" && XrmToolkit.ShowMessageBox("Loading the default site map will overwrite the current site map." + Environment.NewLine + "Are you sure you would like to continue?",
                                     "Load Default  Sitemap?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            ProjectItem sitemapItem = selectedItems.First();
                            // An open editor is closed without saving before the file on disk is
                            // replaced, and reopened afterwards, so the editor shows the new
                            // content and not the old buffer.
                            bool documentIsOpen = sitemapItem.Document != null;
                            if (documentIsOpen)
                                sitemapItem.Document.Close(vsSaveChanges.vsSaveChangesNo);

                            // Checks run from the newest version down and the first threshold met
                            // wins: for example, version 7.1 fails the 8.0 check, passes the 7.0
                            // check and gets DefaultSitemap_2015.xml. Versions below 5.0 match
                            // none, and no file is written.
                            if (_visualStudioController.FileController.CurrentOrganization.OrganizationVersion >= new Version(8, 0))
                                await FileHelper.WriteFileToDiskAsync(_application as DTE, File.ReadAllText(Common.Helpers.FileHelper.SitemapsDirectory + "DefaultSitemap_2016.xml"),
                                _visualStudioController.FileController.GetFilePath(crmItem), eXrmToolkitFileType.SiteMap);
                            else if (_visualStudioController.FileController.CurrentOrganization.OrganizationVersion >= new Version(7, 0))
                                await FileHelper.WriteFileToDiskAsync(_application as DTE, File.ReadAllText(Common.Helpers.FileHelper.SitemapsDirectory + "DefaultSitemap_2015.xml"),
                                _visualStudioController.FileController.GetFilePath(crmItem), eXrmToolkitFileType.SiteMap);
                            else if (_visualStudioController.FileController.CurrentOrganization.OrganizationVersion >= new Version(6, 0))
                                await FileHelper.WriteFileToDiskAsync(_application as DTE, File.ReadAllText(Common.Helpers.FileHelper.SitemapsDirectory + "DefaultSitemap_2013.xml"),
                                _visualStudioController.FileController.GetFilePath(crmItem), eXrmToolkitFileType.SiteMap);
                            else if (_visualStudioController.FileController.CurrentOrganization.OrganizationVersion >= new Version(5, 0))
                                await FileHelper.WriteFileToDiskAsync(_application as DTE, File.ReadAllText(Common.Helpers.FileHelper.SitemapsDirectory + "DefaultSitemap_2011.xml"),
                                _visualStudioController.FileController.GetFilePath(crmItem), eXrmToolkitFileType.SiteMap);

                            if (documentIsOpen)
                                sitemapItem.DTE.ItemOperations.OpenFile(sitemapItem.GetFileName());
                        }
                        catch (Exception ex)
                        {
                            // Any failure in closing, reading, writing or reopening is reported in
                            // one error dialog.
                            XrmToolkit.ShowErrorMessage("There was an error downloading the default sitemap.",
                                        "Error Downloading Sitemap", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shown for a single mapped file unless it is a CodeFile, an IntellisenseFileBase or a
        /// SitemapFile.
        /// </summary>
        public void EditItem_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                FileBase fileSelected = _visualStudioController.FileController.FindFile(selectedItems[0]);
                menuCommand.Visible = fileSelected != null &&
                (!(fileSelected is CodeFile)
                && !(fileSelected is IntellisenseFileBase)
                && !(fileSelected is SitemapFile)
                    );
            }
        }

        public async Task EditItem_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                FileBase fileSelected = _visualStudioController.FileController.FindFile(selectedItems[0]);

                // The form is opened modeless with Show, so the handler returns at once while the
                // form stays open.
                frmEditCRMFile form = new frmEditCRMFile(
                       _visualStudioController.UserSettings, 
                       _visualStudioController.FileController,
                       _visualStudioController.CacheController,
                       _visualStudioController.CurrentConnectionInfo,
                       fileSelected);
                form.Show();

            }
        }

        /// <summary>
        /// Limited to a single mapped file of type PluginTypeFile.
        /// </summary>
        public void EditStepsAndImagesItem_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                FileBase fileSelected = _visualStudioController.FileController.FindFile(selectedItems[0]);
                menuCommand.Visible = fileSelected != null &&
                                      fileSelected is PluginTypeFile;
            }
        }

        /// <summary>
        /// Passes the file's project rather than the file itself, so steps and images are edited at
        /// project level.
        /// </summary>
        public async Task EditStepsAndImagesItem_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems =
                _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                PluginTypeFile fileSelected = _visualStudioController.FileController.FindFile(selectedItems[0]) as PluginTypeFile;
                if (fileSelected != null)
                    await _visualStudioController.EditPluginsAndSteps(fileSelected.Project);
            }
        }

        /// <summary>
        /// Visible only for a single mapped file whose toolkit type is one of the JavaScript, HTML,
        /// CSS, XML or TypeScript web resource types or a form.
        /// </summary>
        public void CompareToCrm_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems = new List<ProjectItem>();
            if (menuCommand.CommandID.ID == ItemCompareCrmMenuCommandId)
                selectedItems = _application.GetSelectedProjectItems();
            else if (menuCommand.CommandID.ID == ItemCompareCrmDocumentMenuCommandId &&
                     _application.ActiveDocument?.ProjectItem != null)
                selectedItems = new List<ProjectItem>() { _application.ActiveDocument?.ProjectItem };

            if (selectedItems.Count == 1)
            {
                FileBase fileSelected = _visualStudioController.FileController.FindFile(selectedItems[0]);
                if (fileSelected != null)
                {
                    eXrmToolkitFileType fileType = Common.Helpers.FileHelper.GetXrmToolkitType(fileSelected);
                    menuCommand.Visible = fileType == eXrmToolkitFileType.JavaScriptWebResource ||
                                          fileType == eXrmToolkitFileType.HtmlWebResource ||
                                          fileType == eXrmToolkitFileType.CssWebResource
                                          || fileType == eXrmToolkitFileType.XmlWebResource
                                          || fileType == eXrmToolkitFileType.FORM
                                          || fileType == eXrmToolkitFileType.TypeScriptWebResource;
                }
            }
        }

        /// <summary>
        /// Downloads the CRM copy of the linked file to a temporary file and opens the IDE diff
        /// viewer against the local file; if the local file does not exist it shows an error
        /// without downloading.
        /// </summary>
        public async Task CompareToCRM_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems = new List<ProjectItem>();
            if (menuCommand.CommandID.ID == ItemCompareCrmMenuCommandId)
                selectedItems = _application.GetSelectedProjectItems();
            else if (menuCommand.CommandID.ID == ItemCompareCrmDocumentMenuCommandId &&
                     _application.ActiveDocument?.ProjectItem != null)
                selectedItems = new List<ProjectItem>() { _application.ActiveDocument?.ProjectItem };
            if (selectedItems.Count == 1)
            {
                FileBase crmItem = _visualStudioController.FileController.FindFile(selectedItems[0]);
                if (crmItem != null)
                {
                    eXrmToolkitFileType xrmToolkitType = Common.Helpers.FileHelper.GetXrmToolkitType(crmItem);
                    string localFilePath = _visualStudioController.FileController.GetFilePath(crmItem);

                    // For TypeScript the comparison uses the local .js path: for example,
                    // Scripts\form.ts becomes Scripts\form.js.
                    if (xrmToolkitType == eXrmToolkitFileType.TypeScriptWebResource)
                        localFilePath = localFilePath.Replace(".ts", ".js");

                    if (File.Exists(localFilePath))
                    {
                        XrmToolkit.ShowSplashScreen("Downloading '" + crmItem.Name + "' from CRM...", "");

                        string tempFilePath;
                        try
                        {
                            IOrganizationService service = await _visualStudioController.CurrentConnectionInfo.CreateNewOrganizationServiceAsync();
                            // The record is fetched by the file's stored CrmId as a webresource
                            // entity reference.
                            EntityReference entityReference = new EntityReference("webresource", crmItem.CrmId);
                            BaseProxyClass proxyResultsFromCrm =
                                await Common.Helpers.CrmHelper.DownloadEntityFromCRMAsync(service, entityReference);

                            string fileExtension = Path.GetExtension(crmItem.Name);
                            string filename = Path.GetFileNameWithoutExtension(crmItem.Name);
                            // GetTempPath returns a path ending in a separator, so a CRM name of
                            // account.js produces a temp file named account.FromCrm.js in the temp
                            // folder.
                            tempFilePath = Path.GetTempPath() + filename + ".FromCrm" + fileExtension;
                            // Uses fresh settings with AutoFormatJavaScriptCodeOnDownload set to
                            // false instead of the user's settings when turning the downloaded
                            // record into file text.
                            UserSettings settings = new UserSettings()
                            {
                                AutoFormatJavaScriptCodeOnDownload = false
                            };
                            string fileContentFromCrm =
                                Common.Helpers.FileHelper.GetFileContent(proxyResultsFromCrm, settings);
                            await FileHelper.WriteFileToDiskAsync(_visualStudioController.Application as DTE, fileContentFromCrm,
                                tempFilePath, xrmToolkitType);
                        }
                        catch (Exception ex)
                        {
                            // On failure the splash screen is hidden before the error dialog, and
                            // the method returns so the diff is never started.
                            XrmToolkit.HideSplashScreen();
                            XrmToolkit.ShowErrorMessage("There was an error downloading '" + crmItem.Name + "' from CRM.",
                                        "Error Downloading File", ex);
                            return;
                        }
                        XrmToolkit.HideSplashScreen();


                        // Both paths are wrapped in quotes so paths with spaces reach
                        // Tools.DiffFiles as two arguments, with the CRM copy first and the local
                        // file second.
                        _application.ExecuteCommand("Tools.DiffFiles", "\"" + tempFilePath + "\" \"" + localFilePath + "\"");
                    }
                    else
                    {
                        XrmToolkit.ShowErrorMessage("The file '" + localFilePath + "' does not exist.", "File Missing");
                    }
                }
            }
        }

        /// <summary>
        /// Shown for a single .xml, .savedquery or .userquery file that contains at least one
        /// element whose local name is "fetch", matched without regard to case and in any
        /// namespace.
        /// </summary>
        public void ExecuteFetchXmlStatement_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;
            List<ProjectItem> selectedItems =
               _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                string fileExtension = Path.GetExtension(selectedItems.First().GetFileName()).ToLowerInvariant();
                if (fileExtension == ".xml" || fileExtension == ".savedquery" || fileExtension == ".userquery")
                {
                    // A file that cannot be loaded or parsed throws, and the empty catch leaves
                    // the command hidden as set at the top.
                    try
                    {
                        bool fileIsFetchXml = XDocument.Load(selectedItems.First().GetFileName())?.Descendants()
                                                 .Where(r => r.Name.LocalName.ToLowerInvariant() == "fetch")
                                                 .Count() > 0;
                        menuCommand.Visible = fileIsFetchXml;
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Does not recheck the file for a fetch element; it only checks the extension, logs on if
        /// needed and stops if still not logged on.
        /// </summary>
        public async Task ExecuteFetchXmlStatement_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<ProjectItem> selectedItems =
               _application.GetSelectedProjectItems();
            if (selectedItems.Count == 1)
            {
                string fileExtension = Path.GetExtension(selectedItems.First().GetFileName()).ToLowerInvariant();
                if (fileExtension == ".xml" || fileExtension == ".savedquery" || fileExtension == ".userquery")
                {
                    if (!_visualStudioController.FileController.IsLoggedOnToOrganization)
                        _visualStudioController.FileController.LogonToOrganization();
                    if (_visualStudioController.FileController.IsLoggedOnToOrganization)
                    {
                        // The results tool window is created for the selected item before the
                        // layout steps, so it still exists and gets refreshed even if those steps
                        // fail.
                        FetchXMLResults fetchXmlWindow = XrmToolkit.CreateFetchXmlResultsToolWindow(selectedItems.First());

                        try
                        {
                            IVsWindowFrame windowFrame = fetchXmlWindow.Frame as IVsWindowFrame;
                            Window2 fetchXmlResultsWindow = VsShellUtilities.GetWindowObject(windowFrame) as Window2;
                            // Shows the frame only when it is hidden, then docks it so it can be
                            // linked to the document window.
                            if (!fetchXmlResultsWindow.Visible)
                            {
                                windowFrame.Show();
                            }
                            fetchXmlResultsWindow.IsFloating = false;

                            string filepath = selectedItems.First().GetFileName();
                            // Opens the FetchXML file in its primary view so a document window
                            // exists to pair with the results window.
                            Window docWindow = _application.ItemOperations.OpenFile(filepath, EnvDTE.Constants.vsViewKindPrimary);

                            uint pdwCookie = 0;
                            IVsUIHierarchy ppHier;
                            uint pItemId;
                            IVsWindowFrame windowFrame2;
                            // Looks up the document's window frame by path so a close listener can
                            // be attached to it.
                            VsShellUtilities.IsDocumentOpen(XrmToolkit.Instance, filepath, Guid.Empty,
                                                    out ppHier, out pItemId, out windowFrame2);
                            ((IVsWindowFrame2)windowFrame2).Advise(new WindowFramNotification((IVsWindowFrame2)windowFrame2, fetchXmlResultsWindow, ref pdwCookie), out pdwCookie);
                            // Joins the document and results windows into one horizontally linked
                            // frame.
                            _application.Windows.CreateLinkedWindowFrame(docWindow, fetchXmlResultsWindow, EnvDTE.vsLinkedWindowType.vsLinkedWindowTypeHorizontal);

                        }
                        catch (Exception)
                        {
                        }

                        await fetchXmlWindow.RefreshData();
                    }
                }
            }
        }

        /// <summary>
        /// Frame listener whose only action is on close; every other notification returns S_OK and
        /// does nothing.
        /// </summary>
        private class WindowFramNotification : IVsWindowFrameNotify, IVsWindowFrameNotify2
        {
            private IVsWindowFrame2 _windowFrame;
            private Window2 _fetchXmlResultsWindow;
            private uint _pdwCookie;

            /// <summary>
            /// Keeps the document frame, the results window and the cookie value given at
            /// construction for use in OnClose.
            /// </summary>
            public WindowFramNotification(IVsWindowFrame2 windowFrame, Window2 fetchXmlResultsWindow, ref uint pdwCookie)
            {
                this._windowFrame = windowFrame;
                this._fetchXmlResultsWindow = fetchXmlResultsWindow;
                this._pdwCookie = pdwCookie;
            }

            /// <summary>
            /// Stops listening on the document frame and closes the results window without saving.
            /// Errors are ignored and S_OK is always returned, so the document's own close is never
            /// blocked.
            /// </summary>
            public int OnClose(ref uint pgrfSaveOptions)
            {
                try
                {
                    _windowFrame.Unadvise(_pdwCookie);
                    _fetchXmlResultsWindow.Close(vsSaveChanges.vsSaveChangesNo);
                }
                catch (Exception)
                {
                }
                return VSConstants.S_OK;
            }

            public int OnDockableChange(int fDockable)
            {
                return VSConstants.S_OK;
            }

            public int OnMove()
            {
                return VSConstants.S_OK;
            }

            public int OnShow(int fShow)
            {
                return VSConstants.S_OK;
            }

            public int OnSize()
            {
                return VSConstants.S_OK;
            }
        }
        #endregion
    }
}
