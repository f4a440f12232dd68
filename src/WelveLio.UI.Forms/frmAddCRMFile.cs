/*
 * Sets up a wizard dialog for adding a CRM item, holding the services, organization, connection,
 * project and file passed in through a Visual Studio event controller. The constructor copies
 * those dependencies into read-only fields and works out a base name for suggested names, using
 * the file's relative path or, when there is none, the project name. It also fills the
 * linking-action picker: publishing is always offered, and downloading contents from CRM is
 * offered only when the file's toolkit type is in the helper's downloadable set. The category,
 * entity, area and report lists start empty, while the solution, publisher and suggested-name
 * fields start null; the constructor sets none of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraWizard;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Controllers;
using System.Linq;
using DevExpress.XtraEditors;
using FileHelper = WelveLio.Common.Helpers.FileHelper;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.UI.Forms
{
    public partial class frmAddCRMFile : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A list of characters that are valid for file and/or folder names.
        /// </summary>
        private readonly List<char> ValidChars = new List<char> {
            '-', '/', '\\', '.', '_'
        };

        #region Variables
        /// <summary>
        /// The four lists below start as empty lists rather than null, so a caller can enumerate
        /// them before any items are added.
        /// </summary>
        private List<ReportRelatedCategory> _reportRelatedCategories = new List<ReportRelatedCategory>();
        private List<ReportRelatedEntity> _reportRelatedEntities = new List<ReportRelatedEntity>();
        private List<ReportVisibility> _reportRelatedAreas = new List<ReportVisibility>();
        private List<Report> _existingReports = new List<Report>();

        #region Constructor Variables
        /// <summary>
        /// Comes from the controller's UserSettings in the second constructor, and stays null if
        /// only the parameterless constructor runs.
        /// </summary>
        private readonly UserSettings _userSettings;

        /// <summary>
        /// The Connection Info object that contains information about the current
        /// visual studio session.
        /// </summary>
        private readonly ConnectionInfo _connectionInfo;
        /// <summary>
        /// The file being added; it may be null, and then the project name supplies the suggested
        /// names and the download action is not offered.
        /// </summary>
        private readonly FileBase _file;
        private readonly Project _project;
        private readonly CrmOrganization _organization;
        private readonly VisualStudioEventController _visualStudioController;
        private readonly CacheController _cacheController;
        private readonly FileController _fileController;
        /// <summary>
        /// Set once in the constructor. For example, a file whose RelativeFilePath is
        /// "Scripts/account.js" gives that path unchanged, with its extension kept. With no file,
        /// or a null path, and a project named "Sales.Web.csproj", it gives "Sales.Web".
        /// </summary>
        private readonly string _fileNameForSuggestedNames;
        /// <summary>
        /// This field and the two after it have no initializer and are not assigned in the
        /// constructor, so they hold null until something sets them.
        /// </summary>
        private string _suggestedName;
        private string _suggestedDisplayName;
        private string _suggestedPrefix;
        #endregion

        #region Step #2 Variables
        /// <summary>
        /// This field and the three after it are also uninitialized here, so they are null rather
        /// than empty until assigned.
        /// </summary>
        private List<Solution> _solutionContainers;
        private List<Publisher> _publishers;
        private Solution _currentSolution;
        private List<BaseProxyClass> _avaialableCRMFiles;
        #endregion

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private PRINETOR.Controls.WizardControl wizardControl;
        private DevExpress.XtraWizard.WizardPage WizardPageType;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup RadioGroupFileType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraWizard.CompletionWizardPage WizardPageFileProperties;
        private DevExpress.XtraWizard.WizardPage WizardPageExistingFile;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider ValidationProvider;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditSolution;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSolution;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.CheckEdit CheckEditAddToDefaultSolution;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddItemToDefaultSolution;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private PRINETOR.Controls.RadioListBoxControl radioListBoxControlExistingItem;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportAreas;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinify;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemIsPersonal;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemIsCustomizable;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemDisplayName;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemName;
        private DevExpress.XtraLayout.SimpleLabelItem SimpleLabelItemName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReportCategories;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupReportProperties;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraEditors.TextEdit TextEditName;
        private DevExpress.XtraEditors.TextEdit TextEditDisplayName;
        private DevExpress.XtraEditors.MemoEdit MemoEditDescription;
        private DevExpress.XtraEditors.CheckEdit CheckEditIsCustomizable;
        private DevExpress.XtraEditors.CheckEdit CheckEditIsPersonal;
        private PRINETOR.Controls.EnumLookupEdit EnumLookupEditMinify;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportCategories;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportRelatedRecordTypes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private PRINETOR.Controls.RadioListBoxControl radioListBoxControlParentReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ButtonEdit buttonEditGulpOutputFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupScriptingProperties;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditGulpTaskName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGulpTaskNameText;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowLinkingToAlreadyLinkedAssets;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGulpTaskName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGulpTaskNameCombo;
        /// <summary>
        /// Its allowed values are limited in the constructor according to the file's toolkit type,
        /// and it starts out showing Nothing.
        /// </summary>
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditLinkingAction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditForceGulpTaskOnBulkUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        #endregion

        /// <summary>
        /// Only builds the controls. Every read-only dependency field stays null when this
        /// constructor is used on its own.
        /// </summary>
        public frmAddCRMFile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to this() so InitializeComponent runs first; otherwise
        /// enumLookupEditLinkingAction would still be null when it is configured below.
        /// visualStudioContoller is dereferenced without a null check. project must be non-null
        /// whenever file or its RelativeFilePath is null, because the name fallback reads
        /// project.Name.
        /// </summary>
        public frmAddCRMFile(VisualStudioEventController visualStudioContoller,
            Project project,
            FileBase file)
            : this()
        {
            _userSettings = visualStudioContoller.UserSettings;
            _visualStudioController = visualStudioContoller;
            _cacheController = visualStudioContoller.CacheController;
            _fileController = visualStudioContoller.FileController;
            _organization = visualStudioContoller.CurrentOrganization;
            _project = project;
            _file = file;
            _connectionInfo = visualStudioContoller.CurrentConnectionInfo;
            // The null-conditional read and the ?? fallback cover both a null file and a file with
            // a null relative path. GetFileNameWithoutExtension strips only the last extension of
            // the project name.
            _fileNameForSuggestedNames = _file?.RelativeFilePath ?? Path.GetFileNameWithoutExtension(project.Name);

            // A null file is mapped to eXrmToolkitFileType.Unknown instead of being passed to
            // GetXrmToolkitType. That gives the membership check below a value in every case.
            var fileType = file != null ? FileHelper.GetXrmToolkitType(file) : eXrmToolkitFileType.Unknown;
            // Membership in the helper's downloadable set is the only thing that decides which
            // option list the picker gets.
            if (FileHelper.ValidFileTypesToDownload.Contains(fileType))
            {
                // Downloadable types get three choices: doing nothing, publishing the local file
                // to CRM, or pulling the CRM contents into the file.
                enumLookupEditLinkingAction.Properties.SetEnumValues(new List<eLinkAction>
                    {
                        eLinkAction.Nothing,
                        eLinkAction.PublishToCrm,
                        eLinkAction.DownloadContentsFromCrm
                    }
                    );
            }
            else
            {
                // Every other type, including a null file treated as Unknown when that value is
                // not in the set, gets only doing nothing or publishing.
                enumLookupEditLinkingAction.Properties.SetEnumValues(new List<eLinkAction>
                    {
                        eLinkAction.Nothing,
                        eLinkAction.PublishToCrm
                    }
                    );
            }
            // Set after either branch to Nothing, which both option lists contain, so the editor
            // always starts on a value that is valid for the list just applied.
            enumLookupEditLinkingAction.EditValue = eLinkAction.Nothing;

        }
    }
}
