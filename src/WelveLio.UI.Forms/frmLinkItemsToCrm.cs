/*
 * Lets the user link files from the given Visual Studio projects to records in the connected CRM
 * organization, either by creating new records or by pointing each file at an existing one. On
 * load it queries publishers and solutions and, depending on the project types, charts, reports,
 * sitemaps, web resources and dashboard forms. It then builds a two-level virtual tree of project
 * rows and their file rows, filling in each file row's action and suggested CRM name. Check boxes
 * and the Action and Name editors change each row's LinkItemConfig, and the cached entity lists
 * feed both the name matching and the lookup editors. The Link button walks the checked rows,
 * registers each file in the toolkit project, creates or links the CRM record, saves the toolkit
 * file and reports counts, closing with OK only when nothing failed.
 */
using BitFactory.Logging;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EnvDTE80;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.VisualStudio.Shell;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using SS.Crm.Linq;
using WelveLio.UI.Helpers;
using UserSettings = WelveLio.Common.ProxyClasses.UserSettings;
using SS.Utils;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Helpers;
using WelveLio.Controllers;
using WelveLio.Extensions;
using WelveLio.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Task = System.Threading.Tasks.Task;
using FileHelper = WelveLio.Common.Helpers.FileHelper;
using UserChart = WelveLio.Common.ProxyClasses.UserChart;
using SystemChart = WelveLio.Common.ProxyClasses.SystemChart;

namespace WelveLio.UI.Forms
{
	public partial class frmLinkItemsToCrm : XtraForm
	{
		//infrastructure
		private VisualStudioEventController _visualStudioController;

		/// <summary>
		/// The Visual Studio projects whose files are offered for linking; each one becomes a
		/// top-level row in the tree.
		/// </summary>
		private List<EnvDTE.Project> _projects;
		/// <summary>
		/// All publishers in the organization, loaded once on form load and used to find the
		/// current solution's publisher.
		/// </summary>
		private List<Publisher> _publishers;
		/// <summary>
		/// Distinct, non-blank publisher prefixes, passed to FileHelper when it suggests a prefix
		/// and resource name for each unlinked file.
		/// </summary>
		private List<string> _prefixes;

		//data
		private List<Solution> _solutionContainers;

		/// <summary>
		/// The selected solution, or a solution whose name starts with "Default" when the selected
		/// one is not found. It decides whether the add-to-solution option is offered and which
		/// publisher supplies the fallback prefix.
		/// </summary>
		private Solution _currentSolution;
		/// <summary>
		/// Publisher of _currentSolution; its prefix plus an underscore is used when no prefix can
		/// be suggested from a file's path.
		/// </summary>
		private Publisher _currentPublisher;
		/// <summary>
		/// These caches are filled on form load only for the project types that need them, so any
		/// of them can stay null. They back the lookup editors and the name matching, and the Link
		/// button appends newly created records to them.
		/// </summary>
		private List<UserChart> _userCharts;
		private List<SystemChart> _systemCharts;
		private List<Report> _reports;
		private List<SiteMap> _sitemaps;
		private List<WebResource> _webResources;
		private List<SystemForm> _systemForms;

		//other
		private bool _updatingParentNode;

		/// <summary>
		/// Nesting depth of NodeChanged calls. Setting Checked on parents or children fires
		/// NodeChanged again, and only the outermost call begins and ends the tree update and
		/// refreshes the data source.
		/// </summary>
		private int _nodeDepth;
		/// <summary>
		/// True while RefreshTreelistDataSource runs, so that NodeChanged ignores the events the
		/// refresh raises.
		/// </summary>
		private bool _isRefreshingTreelist;
		/// <summary>
		/// Greater than zero while NodeCheckedChanged is pushing a check state down to child nodes.
		/// Focus then moves only to the node the user clicked, not to every cascaded child.
		/// </summary>
		private int _updatingChildNodesDepth;

		/// <summary>
		/// Only builds the controls. The Load handler reads the controller and projects that the
		/// overload below sets.
		/// </summary>
		public frmLinkItemsToCrm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the controller and project list that Load reads, then picks the toolbar image set
		/// that matches the current DPI.
		/// </summary>
		public frmLinkItemsToCrm(VisualStudioEventController visualStudioEventController, List<EnvDTE.Project> projects) : this()
		{
			_visualStudioController = visualStudioEventController;
			_projects = projects;

			// Get the current DPI of the Visual Studio To ensure we're retrieving the correct icon sizes.
			var dpi = this.GetDPI();

			// Thresholds map DPI to an image size. For example, 120 DPI picks the 20x20 set, 130
			// DPI falls through to the 24x24 set, and anything above 144 uses the 32x32 set.
			if (dpi <= 96)                              // Currently at 100%
				barManager1.Images = imageCollection_small;
			else if (dpi <= 120)                        // Currently at 125%
				barManager1.Images = imageCollection_small_120dpi;
			else if (dpi <= 144)                        // Currently at 150%
				barManager1.Images = imageCollection_small_144dpi;
			else                                        // Currently at 200% or higher
				barManager1.Images = imageCollection_large;
		}

		/// <summary>
		/// Declared async void because it is an event handler. Any exception from the queries is
		/// logged and shown in a message box, and the loading panel is hidden in every case.
		/// </summary>
		private async void frmCopyLinksFromAnotherOrganization_Load(object sender, EventArgs e)
		{
			try
			{
				this.ShowLoadingPanel("Loading...");
				// A single service instance serves every query during load and is passed down to
				// AddProjectItems.
				var service = await _visualStudioController.CurrentConnectionInfo.CreateNewOrganizationServiceAsync();

				this.UpdateLoadingPanelCaption("Loading publishers...");
				_publishers = await service.Queryable<Publisher>().ToListAsync();
				// Example: publishers with the prefixes "new", "new" and a blank one give the list
				// ["new"].
				_prefixes = _publishers.Select(p => p.Prefix).Where(x => !String.IsNullOrWhiteSpace(x)).Distinct().ToList();

				this.UpdateLoadingPanelCaption("Loading solutions...");
				var selectedSolutionId = _visualStudioController.CurrentOrganization.SelectedSolution?.Id ?? Guid.Empty;
				// Only the solution named "Default" and the selected solution are fetched.
				_solutionContainers = await service.Queryable<Solution>().Where(s => s.Name == "Default" || s.Id == selectedSolutionId).ToListAsync();
				// Prefers the selected solution. The fallback below picks the default solution
				// when the selected one was not returned.
				_currentSolution = _solutionContainers.Where(solution => solution.Id == _visualStudioController.CurrentOrganization.SelectedSolution?.Id).FirstOrDefault();

				if (_currentSolution == null)
				{
					_currentSolution = _solutionContainers.Where(solution => solution.Name.StartsWith("Default")).FirstOrDefault();
				}

				// For the default solution the add-to-solution option is unchecked, disabled and
				// hidden, so the Link button skips the solution step.
				if (!_currentSolution.Name.StartsWith("Default"))
				{
					this.checkEditAddItemsToCurrentSolution.Text = $"Add newly created / items linked to existing items in CRM to the current solution: {_currentSolution.Name}";
				}
				else
				{
					this.checkEditAddItemsToCurrentSolution.Checked = false;
					this.checkEditAddItemsToCurrentSolution.Enabled = false;
					this.layoutControlItemAddItemsToSolution.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				}

				// Matched by the id of the chosen solution's publisher reference.
				_currentPublisher = _publishers.Where(PublisherTemp => PublisherTemp.Id == _currentSolution.Publisher.Id).FirstOrDefault();

				//Determine project types
				var projectTypes = _projects.Select(p => _visualStudioController.FileController.GetProject(p).ProjectType).ToList();

				// Reassigned before each query below, because each entity kind asks for its own
				// attributes.
				var columns = new ColumnSet(false);

				// Charts, sitemaps, web resources and dashboard forms are loaded together when any
				// project is a chart, web resource or web site project. Otherwise these caches
				// stay null.
				if (projectTypes.Contains(eProjectType.Charts) || projectTypes.Contains(eProjectType.WebResource) || projectTypes.Contains(eProjectType.WebSite))
				{
					columns = new ColumnSet("name", "description", "modifiedon");
					this.UpdateLoadingPanelCaption("Loading user charts...");
					_userCharts = await service.Queryable<UserChart>(columns).OrderBy(c => c.Name).ToListAsync();
					this.repositoryItemLookUpEditUserCharts.DataSource = _userCharts;

					this.UpdateLoadingPanelCaption("Loading system charts...");
					_systemCharts = await service.Queryable<SystemChart>(columns).OrderBy(c => c.Name).ToListAsync();
					this.repositoryItemLookUpEditSystemCharts.DataSource = _systemCharts;

					this.UpdateLoadingPanelCaption("Loading sitemaps...");
					columns = new ColumnSet("ismanaged", "organizationid", "sitemapidunique", "solutionid");
					_sitemaps = await service.Queryable<SiteMap>(columns).ToListAsync();
					this.repositoryItemLookUpEditSitemaps.DataSource = _sitemaps;

					this.UpdateLoadingPanelCaption("Loading web resources...");
					columns = new ColumnSet("name", "displayname", "description", "iscustomizable", "modifiedon", "webresourcetype");
					// Only web resources not marked hidden are requested, ordered by name.
					_webResources = await CrmQueryFactory.Queryable<WebResource>(service, columns, true).Where(r => r.Hidden.Value == false).OrderBy(r => r.Name).Select(r => new WebResource()).ToListAsync();

					this.UpdateLoadingPanelCaption("Loading system forms...");
					// Only system forms of the Dashboard type are loaded.
					_systemForms = await CrmQueryFactory.Queryable<SystemForm>(service, (ColumnSet)null, false).Where(f => f.FormType == SystemForm.eType.Dashboard).Select(f => new SystemForm() { ObjectTypeCode2 = f.ObjectTypeCode2, Name = f.Name }).ToListAsync();
					// Splits the web resources by type into the per-extension lookups and binds
					// the dashboard lookup.
					this.BindWebResourceDataSources();
				}

				// Reports are loaded only when a report project is present, and they are sorted by
				// name in memory after the query.
				if (projectTypes.Contains(eProjectType.Reports))
				{
					columns = new ColumnSet("name", "description", "iscustomizable", "ispersonal", "modifiedon", "parentreportid");

					this.UpdateLoadingPanelCaption("Loading reports...");
					var reports = await service.Queryable<Report>(columns).ToListAsync();
					this._reports = reports.OrderBy(r => r.Name).ToList();
					this.repositoryItemLookUpEditReports.DataSource = _reports;
				}

				// The columns defined in the designer are replaced, so every web resource lookup
				// shows the same four columns.
				this.repositoryItemLookUpEditCSSFiles.Columns.Clear();
				this.repositoryItemLookUpEditGifFiles.Columns.Clear();
				this.repositoryItemLookUpEditHtmlFiles.Columns.Clear();
				this.repositoryItemLookUpEditIconFiles.Columns.Clear();
				this.repositoryItemLookUpEditJpgFiles.Columns.Clear();
				this.repositoryItemLookUpEditPngFiles.Columns.Clear();
				this.repositoryItemLookUpEditSilverlightFiles.Columns.Clear();
				this.repositoryItemLookUpEditXmlFiles.Columns.Clear();
				this.repositoryItemLookUpEditXslFiles.Columns.Clear();

				// Each tuple holds a caption, a field name and a sort order; only Name is sorted,
				// ascending.
				var lookupFields = new List<Tuple<string, string, ColumnSortOrder>>
				{
					new Tuple<string, string, ColumnSortOrder>("Name", "Name", ColumnSortOrder.Ascending),
					new Tuple<string, string, ColumnSortOrder>("Display Name", "DisplayName", ColumnSortOrder.None),
					new Tuple<string, string, ColumnSortOrder>("Description", "Description", ColumnSortOrder.None),
					new Tuple<string, string, ColumnSortOrder>("Modified On", "ModifiedOn", ColumnSortOrder.None),
				};

				foreach (var lookupDefinition in lookupFields)
				{
					repositoryItemLookUpEditCSSFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditGifFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditHtmlFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditIconFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditJavaScriptFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditJpgFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditPngFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditSilverlightFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditXmlFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
					repositoryItemLookUpEditXslFiles.Columns.Add(new LookUpColumnInfo { Caption = lookupDefinition.Item1, FieldName = lookupDefinition.Item2, SortOrder = lookupDefinition.Item3 });
				}

				// Invisible root of the virtual tree. Its children, one per project, become the
				// top-level rows.
				var masterItem = new LinkItemConfig();

				foreach (var p in _projects)
				{
					var projectItem = new LinkItemConfig(p);

					// The toolkit's own project record when this project is already linked,
					// otherwise null. AddProjectItems needs it to be a Project before it can
					// detect already-linked files.
					projectItem.ExistingItem = _visualStudioController.FileController.FindProject(p);

					foreach (var item in p.ProjectItems.OfType<EnvDTE.ProjectItem>())
					{
						// Walks each top-level item and, through recursion, its nested items.
						// Every file, however deep, is added directly under projectItem, so the
						// tree has only project and file levels.
						await AddProjectItems(service, projectItem, item);
					}

					masterItem.AddChild(projectItem);
				}

				// The data source is set before ExpandAll and CheckAll so that the nodes exist.
				// Every row starts checked, and the view scrolls back to the first row.
				this.treeListItemsToLink.DataSource = masterItem;
				this.treeListItemsToLink.BeginUpdate();
				this.treeListItemsToLink.ExpandAll();
				this.treeListItemsToLink.CheckAll();
				this.treeListItemsToLink.EndUpdate();
				this.treeListItemsToLink.TopVisibleNodeIndex = 0;
			}
			catch (Exception ex)
			{
				// Load errors are logged at Info severity and shown to the user. The dialog stays
				// open with whatever had already been loaded.
				AssemblyLogger.LogException(ex, LogSeverity.Info, "Error loading the 'frmLinkItemsToCrm' dialog.");

				XrmToolkit.ShowMessageBox($"There was an error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.HideLoadingPanel();
			}
		}

		/// <summary>
		/// Adds a row when the item is a supported file and works out whether it is already linked
		/// or which action and CRM name to suggest. It then recurses into the item's children,
		/// adding them under the same project row.
		/// </summary>
		private async Task AddProjectItems(Microsoft.Xrm.Sdk.IOrganizationService service, LinkItemConfig projectItem, EnvDTE.ProjectItem item)
		{
			if (VisualStudioEventController.IsValidFileType(item))
			{
				var fileItem = new LinkItemConfig(item);
				projectItem.AddChild(fileItem);

				// The type taken from the file name is only a starting point. For an
				// already-linked file it is replaced by the type recorded in the toolkit project.
				var type = FileHelper.GetObjectType(fileItem.FileToLink.Name);
				WelveLio.Common.eXrmToolkitFileType xrmToolkitFileType = FileHelper.GetXrmToolkitType(type);

				// Only a project the toolkit already knows can hold linked files. For a new
				// project, every file goes through the suggestion path below.
				var project = projectItem.ExistingItem as Project;
				if (project != null)
				{
					fileItem.ExistingItem = ((Project)projectItem.ExistingItem).FindFile(fileItem.RelativePath);

					if (fileItem.ExistingItem != null)
					{
						// An already-linked row shows the record that its CrmId points at, looked
						// up in the cache for its type. A null result leaves the name cell empty.
						fileItem.Action = eLinkAction.AlreadyLinked;

						xrmToolkitFileType = FileHelper.GetXrmToolkitType(fileItem.ExistingItem as FileBase);

						if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.UserChart)
						{
							fileItem.EntityInTargetOrganization = _userCharts.FirstOrDefault(c => c.Id == ((FileBase)fileItem.ExistingItem).CrmId);
						}

						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SystemChart)
						{
							fileItem.EntityInTargetOrganization = _systemCharts.FirstOrDefault(c => c.Id == ((FileBase)fileItem.ExistingItem).CrmId);
						}

						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.ReportFile)
						{
							fileItem.EntityInTargetOrganization = _reports.FirstOrDefault(c => c.Id == ((FileBase)fileItem.ExistingItem).CrmId);
						}

						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SitemapFile)
						{
							// Sitemap files are shown against the first cached sitemap rather than
							// matched by id.
							fileItem.EntityInTargetOrganization = _sitemaps.FirstOrDefault();
						}

						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.DashboardJSONFile || xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.DashboardXMLFile)
						{
							fileItem.EntityInTargetOrganization = _systemForms.FirstOrDefault(f => f.Id == ((FileBase)fileItem.ExistingItem).CrmId);
						}

						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.TypeScriptFile ||
								 xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.TypeScriptDefinitionFile)
						{
							// TypeScript and TypeScript definition files get no entity to display.
							fileItem.EntityInTargetOrganization = null;
						}

						else if (xrmToolkitFileType != WelveLio.Common.eXrmToolkitFileType.ResxFile)
						{
							// Attempt to get the webresource type. 
							// If this fails, we're not supporting this file type at the moment, log the details.
							WebResource.eType? webResourceType = null;
							// Any exception from GetWebResourceType is swallowed. The type then
							// stays null, and the unsupported type is logged instead of stopping
							// the load.
							try
							{
								webResourceType = xrmToolkitFileType.GetWebResourceType();
							}
							catch (Exception) { }

							if (webResourceType != null)
							{
								fileItem.EntityInTargetOrganization = _webResources.FirstOrDefault(wr => wr.Type == webResourceType && wr.Id == ((FileBase)fileItem.ExistingItem).CrmId);
							}
							else
							{
								AssemblyLogger.LogError("Please update to handle the type " + type.ToString());
							}
						}
					}
				}

				// Files that are not already linked get a suggested name and an action:
				// LinkToExisting when a record with that name is found, otherwise CreateInTarget.
				if (fileItem.Action != eLinkAction.AlreadyLinked)
				{
					var relativePath = item.ContainingProject.GetProjectDirectory().GetRelativePath(item.GetFileName());
					var filename = Path.GetFileNameWithoutExtension(item.GetFileName());

					// Project preferences apply when the project is already linked; otherwise the
					// organization's preferences are used.
					var crmPreferences = project?.ProjectPreferences ?? _visualStudioController.CurrentOrganization.OrganizationPreferences;
					// When the path yields no prefix, the current publisher's prefix plus an
					// underscore is used; for example "new" becomes "new_".
					var publisherPrefix = FileHelper.GetSuggestedPrefixBasedOnPath(_prefixes, xrmToolkitFileType, crmPreferences, relativePath) ?? $"{_currentPublisher.Prefix}_";
					var suggestedName = filename;
					var suggestedDisplay = FileHelper.GetSuggestedDisplayName(xrmToolkitFileType, relativePath);

					// Charts, reports and sitemaps keep the bare file name, without extension, as
					// their CRM name. Every other type gets a suggested resource name with the
					// prefix in front; for example, prefix "new_" and suggestion "account.js" give
					// "new_account.js".
					if (xrmToolkitFileType != WelveLio.Common.eXrmToolkitFileType.UserChart &&
						xrmToolkitFileType != WelveLio.Common.eXrmToolkitFileType.SystemChart &&
						xrmToolkitFileType != WelveLio.Common.eXrmToolkitFileType.ReportFile &&
						xrmToolkitFileType != WelveLio.Common.eXrmToolkitFileType.SitemapFile)
					{
						suggestedName = FileHelper.GetSuggestedResourceName(_prefixes, xrmToolkitFileType, crmPreferences, relativePath);
						suggestedName = $"{publisherPrefix}{suggestedName}";
					}

					// Matching runs only against the cached lists, so a record can be found only
					// if its kind was loaded on form load.
					fileItem.EntityInTargetOrganization = this.SearchForEntity(item, suggestedName);
					fileItem.CRMName = suggestedName;
					fileItem.CRMDisplayName = suggestedDisplay;

					if (fileItem.EntityInTargetOrganization != null)
					{
						// Matching entity exists in target org, show as link to item
						fileItem.Action = eLinkAction.LinkToExisting;
					}
					else
					{
						// Matching entity does not exist in target org, show as create in target
						fileItem.Action = eLinkAction.CreateInTarget;
					}
				}
			}

			// Folders and other items that are not files still recurse here, so files nested
			// inside them are found.
			if (item.ProjectItems != null)
			{
				foreach (var item2 in item.ProjectItems.OfType<EnvDTE.ProjectItem>())
				{
					await AddProjectItems(service, projectItem, item2);
				}
			}
		}

		/// <summary>
		/// Looks for a cached record whose name equals crmName, ignoring case. It returns null when
		/// nothing matches or when the cache for the file's kind was not loaded.
		/// </summary>
		private Entity SearchForEntity(EnvDTE.ProjectItem item, string crmName)
		{
			// This temporary row is built only to reach the item's file name for type detection;
			// it is not added to the tree.
			var fileItem = new LinkItemConfig(item);

			var type = FileHelper.GetObjectType(fileItem.FileToLink.Name);
			WelveLio.Common.eXrmToolkitFileType xrmToolkitFileType = FileHelper.GetXrmToolkitType(type);

			Entity entity = null;

			if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.UserChart && _userCharts != null)
			{
				entity = _userCharts.FirstOrDefault(c => c.Name?.ToLowerInvariant() == crmName.ToLowerInvariant());
			}
			else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SystemChart && _systemCharts != null)
			{
				entity = _systemCharts.FirstOrDefault(c => c.Name?.ToLowerInvariant() == crmName.ToLowerInvariant());
			}
			else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.ReportFile && _reports != null)
			{
				entity = _reports.FirstOrDefault(r => r.Name?.ToLowerInvariant() == crmName.ToLowerInvariant());
			}
			else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SitemapFile && _sitemaps != null)
			{
				// Sitemaps are not matched by name; the first loaded sitemap is returned.
				entity = _sitemaps.FirstOrDefault();
			}
			else if (_webResources != null)
			{
				// Attempt to get the webresource type. 
				// If this fails, we're not supporting this file type at the moment, log the details.
				WebResource.eType? webResourceType = null;
				try
				{
					webResourceType = xrmToolkitFileType.GetWebResourceType();
				}
				catch (Exception) { }

				if (webResourceType != null)
				{
					// Matching order: same type and name, then any type with that name, then the
					// same two steps with the last extension removed. For example,
					// "new_account.js" falls back to "new_account".
					entity = _webResources.FirstOrDefault(wr => wr.Type == webResourceType && wr.Name?.ToLowerInvariant() == crmName.ToLowerInvariant());
					if (entity == null) { entity = _webResources.FirstOrDefault(wr => wr.Name?.ToLowerInvariant() == crmName.ToLowerInvariant()); }

					// Only the text after the last dot is removed, so "new_a.min.js" is retried as
					// "new_a.min".
					if (entity == null && crmName.Contains("."))
					{
						var nameWithoutFileExtension = crmName.Substring(0, crmName.LastIndexOf("."));
						entity = _webResources.FirstOrDefault(wr => wr.Type == webResourceType && wr.Name?.ToLowerInvariant() == nameWithoutFileExtension.ToLowerInvariant());
						if (entity == null) { entity = _webResources.FirstOrDefault(wr => wr.Name?.ToLowerInvariant() == nameWithoutFileExtension.ToLowerInvariant()); }
					}
				}
				else
				{
					AssemblyLogger.LogError("Please update to handle the type " + type.ToString());
				}
			}

			return entity;
		}

		private void treeListItemsToCopy_AfterCheckNode(object sender, NodeEventArgs e)
		{
		}

		/// <summary>
		/// Reacts only to check-state changes. It applies the row's action, pushes the check state
		/// up and down the tree, and keeps column editability in step with the focused row.
		/// </summary>
		private void treeListItemsToCopy_NodeChanged(object sender, NodeChangedEventArgs e)
		{
			if (_isRefreshingTreelist || e.ChangeType != NodeChangeTypeEnum.CheckedState)
				return;

			if (_nodeDepth == 0)
				this.treeListItemsToLink.BeginUpdate();
			_nodeDepth++;

			// While a parent is being checked on a child's behalf, the parent's event does nothing
			// here. Otherwise checking the parent would cascade back down and check every sibling.
			if (e.ChangeType == NodeChangeTypeEnum.CheckedState && !_updatingParentNode)
			{
				NodeCheckedChanged(e.Node);

				// Focus moves only to the node the user changed, not to children checked by the
				// cascade.
				if (_updatingChildNodesDepth == 0)
				{
					this.treeListItemsToLink.FocusedNode = e.Node;
				}

				// Column editability depends on the focused row's action, which NodeCheckedChanged
				// may have just changed.
				if (this.treeListItemsToLink.FocusedNode == e.Node)
				{
					FocusedNodeChanged();
				}

			}

			_nodeDepth--;
			// The outermost call ends the batch and refreshes once, so all action cells repaint
			// together.
			if (_nodeDepth == 0)
			{
				this.treeListItemsToLink.EndUpdate();
				RefreshTreelistDataSource();
			}
		}

		private void RefreshTreelistDataSource()
		{
			//so that the before/after events do not fire, this prevents an extra event from firing when focused node changes
			_isRefreshingTreelist = true;
			this.treeListItemsToLink.RefreshDataSource();
			_isRefreshingTreelist = false;
		}

		/// <summary>
		/// Applies one row's check state to its action and then to its relatives. Example: a file
		/// row set to CreateInTarget becomes DoNotLink when unchecked and CreateInTarget again when
		/// rechecked, because the Action setter kept the earlier value in PreviousAction.
		/// </summary>
		private void NodeCheckedChanged(TreeListNode node)
		{
			var rec = this.treeListItemsToLink.GetDataRecordByNode(node) as LinkItemConfig;

			// Project rows, which have no file, and already-linked files keep their action.
			if (rec.FileToLink != null && rec.Action != eLinkAction.AlreadyLinked)
			{
				if (node.Checked)
				{
					rec.Action = rec.PreviousAction;
				}
				else
				{
					rec.Action = eLinkAction.DoNotLink;
				}
			}

			if (node.ParentNode != null)
			{
				// Checking a file also checks its project row, so the Link loop does not skip the
				// project. The flag stops the parent from cascading to its other children.
				if (!node.ParentNode.Checked && node.Checked)
				{
					_updatingParentNode = true;
					node.ParentNode.Checked = true;
					_updatingParentNode = false;
				}
			}

			var childNodes = new List<TreeListNode>(((IEnumerable)node.Nodes).OfType<TreeListNode>());

			_updatingChildNodesDepth++;
			foreach (var childNode in childNodes)
			{
				// Unchecking cascades to every child. Checking cascades only to children that are
				// not already linked.
				if (CanCheckNode(childNode) || node.Checked == false)
				{
					childNode.Checked = node.Checked;
				}
			}
			_updatingChildNodesDepth--;
		}

		/// <summary>
		/// Unchecking is always allowed, while checking is refused for already-linked rows. Project
		/// rows have no action, so they can always be checked.
		/// </summary>
		private void treeListItemsToCopy_BeforeCheckNode(object sender, CheckNodeEventArgs e)
		{
			var rec = (LinkItemConfig)this.treeListItemsToLink.GetDataRecordByNode(e.Node);
			e.CanCheck = e.State == CheckState.Unchecked || CanCheckNode(rec);
		}

		private bool CanCheckNode(TreeListNode node)
		{
			var rec = (LinkItemConfig)this.treeListItemsToLink.GetDataRecordByNode(node);
			return CanCheckNode(rec);
		}

		private bool CanCheckNode(LinkItemConfig item)
		{
			return item.Action != eLinkAction.AlreadyLinked;
		}

		private void treeListItemsToCopy_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
		{
			e.DefaultDraw();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Rebuilds each web resource lookup's source as a new filtered list, so records appended
		/// to _webResources after a create show up once this runs again. Nothing is bound while web
		/// resources were never loaded.
		/// </summary>
		private void BindWebResourceDataSources()
		{
			if (this._webResources != null)
			{
				this.repositoryItemLookUpEditCSSFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.CSS).ToList();
				this.repositoryItemLookUpEditGifFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.GIF).ToList();
				this.repositoryItemLookUpEditHtmlFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.HTML).ToList();
				this.repositoryItemLookUpEditIconFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.ICO).ToList();
				this.repositoryItemLookUpEditJavaScriptFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.JS).ToList();
				this.repositoryItemLookUpEditJpgFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.JPG).ToList();
				this.repositoryItemLookUpEditPngFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.PNG).ToList();
				this.repositoryItemLookUpEditSilverlightFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.Silverlight).ToList();
				this.repositoryItemLookUpEditXmlFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.XML).ToList();
				this.repositoryItemLookUpEditXslFiles.DataSource = _webResources.Where(r => r.Type == WebResource.eType.XSL).ToList();
				this.repositoryItemLookUpEditSystemForms.DataSource = _systemForms;
			}
		}

		/// <summary>
		/// Processes every checked file row whose action is create or link and records a LinkResult
		/// for each. On the way out it saves the toolkit file, marks successful rows as already
		/// linked and shows a summary.
		/// </summary>
		private async void simpleButtonLink_Click(object sender, EventArgs e)
		{
			this.ShowLoadingPanel("Linking the items to the current organization...");

			var linkResults = new List<LinkResult>();
			try
			{
				treeListItemsToLink.BeginUpdate();
				var service = await _visualStudioController.CreateNewOrganizationServiceAsync();

				// Top-level nodes are project rows, and file rows are their direct children.
				var nodesToCopy = treeListItemsToLink.Nodes.OfType<TreeListNode>().ToList();

				foreach (var node in nodesToCopy)
				{
					//if not checked, no project files will be checked
					if (!node.Checked)
					{
						//unless one of the sub nodes are checked
						if (node.Nodes.OfType<TreeListNode>().FirstOrDefault(n => n.Checked) == null)
						{
							continue;
						}
					}

					var projectToLink = treeListItemsToLink.GetDataRecordByNode(node) as LinkItemConfig;
					string projectPath = projectToLink.ProjectToLink.GetProjectDirectory();

					// On first use, a toolkit project record is created and registered with the
					// organization, so files from a newly linked project have somewhere to go.
					var crmProject = _visualStudioController.FileController.FindProject(projectToLink.ProjectToLink);

					if (crmProject == null)
					{
						var vsProject = _visualStudioController.FileController.GetProject(projectToLink.ProjectToLink);
						crmProject = Project.CreateFromVSProject(vsProject, _visualStudioController.CurrentOrganization);
						_visualStudioController.CurrentOrganization.AddProject(crmProject);
					}

					//LOOP THROUGH COPY ITEMS
					var childNodes = node.Nodes.OfType<TreeListNode>().ToList();

					foreach (var childNode in childNodes)
					{
						var fileItem = treeListItemsToLink.GetDataRecordByNode(childNode) as LinkItemConfig;
						// A result is built for every row but kept only when the row is checked
						// with a create or link action, so skipped rows do not appear in the
						// summary.
						LinkResult linkResult = new LinkResult(fileItem, childNode);
						FileBase crmFile = null;

						try
						{
							if (childNode.Checked)
							{
								if (fileItem.Action == eLinkAction.CreateInTarget || fileItem.Action == eLinkAction.LinkToExisting)
								{
									linkResults.Add(linkResult);
									var fileName = projectPath.GetRelativePath(fileItem.FileToLink.GetFileName());

									var type = FileHelper.GetObjectType(fileItem.FileToLink.Name);
									WelveLio.Common.eXrmToolkitFileType xrmToolkitFileType = FileHelper.GetXrmToolkitType(type);

									// The type recorded for an already-linked file takes
									// precedence over the type guessed from its name.
									if (fileItem.ExistingItem != null && fileItem.ExistingItem is FileBase fileBase)
									{
										xrmToolkitFileType = FileHelper.GetXrmToolkitType(fileItem.ExistingItem as FileBase);
									}

									crmFile = FileBase.NewFile(xrmToolkitFileType);
									crmFile.RelativeFilePath = fileName;

									if (crmFile is MinifiableWebResourceBase)
									{
										// Set the web resource minify setting to the appropriate value for the file type processed.
										((MinifiableWebResourceBase)crmFile).MinifyMode = crmProject.ProjectPreferences.GetMinificationSettings(xrmToolkitFileType);
									}

									// The file is added to the toolkit project before any CRM
									// call. The catch below removes it again if a later step
									// throws.
									crmProject.AddFile(crmFile);

									if (fileItem.Action == eLinkAction.CreateInTarget)
									{
										linkResult.Result = eLinkResult.Created;
										var filePath = _visualStudioController.FileController.GetFilePath(crmFile);
										var entity = new Entity();

										if (crmFile is WelveLio.Common.ApplicationObjects.UserChart)
										{
											entity.LogicalName = "userqueryvisualization";
										}
										else if (crmFile is WelveLio.Common.ApplicationObjects.SystemChart)
										{
											entity.LogicalName = "savedqueryvisualization";
										}
										else if (crmFile is ReportFile)
										{
											// A new report needs a language code taken from the
											// calling user's UI language. WhoAmI returns the user
											// id, and that user's settings row supplies
											// uilanguageid.
											var whoAmIRequest = new WhoAmIRequest();
											var response = (await service.ExecuteAsync(whoAmIRequest)) as WhoAmIResponse;
											var userSettingsQuery = service.Queryable<UserSettings>("uilanguageid");
											var languageCode = await userSettingsQuery.Where(u => u.SystemUserId == response.UserId).FirstOrDefaultAsync();


											entity.LogicalName = "report";
											entity.Attributes["name"] = fileItem.CRMName;
											entity.Attributes["iscustomizable"] = new BooleanManagedProperty(true);
											entity.Attributes["ispersonal"] = false;
											entity.Attributes["languagecode"] = languageCode.UILanguageId.Value;
											entity.Attributes["reporttypecode"] = new OptionSetValue(1);
											entity.Attributes["filename"] = Path.GetFileName(filePath);
										}
										else if (crmFile is SitemapFile)
										{
											entity.LogicalName = "sitemap";
										}
										else if (crmFile is WebResourceFileBase)
										{
											entity.LogicalName = "webresource";
											entity.Attributes["displayname"] = fileItem.CRMDisplayName;

											// Name, type and the managed flags are set only while
											// the file has no CRM id; displayname is sent in
											// either case.
											if (crmFile.CrmId == Guid.Empty)
											{
												var webResourceType = xrmToolkitFileType.GetWebResourceType();

												entity.Attributes["name"] = fileItem.CRMName;
												entity.Attributes["webresourcetype"] = new OptionSetValue((int)webResourceType);
												entity.Attributes["canbedeleted"] = new BooleanManagedProperty(true);
												entity.Attributes["iscustomizable"] = new BooleanManagedProperty(true);
												entity.Attributes["ishidden"] = new BooleanManagedProperty(false);
											}
										}
										else
										{
											// Any other file type throws here, and the per-row
											// catch turns that into an error result.
											throw new Exception("Please update to handle the '" + crmFile.GetType().ToString() + "' type");
										}

										// Loads the file's content into the entity before the
										// create call.
										await WelveLio.Helpers.FileHelper.PopulateFileContentAsync(_visualStudioController.UserSettings, _visualStudioController.FileController, crmFile, entity, null, new FormProgressHelper(this));

										this.UpdateLoadingPanelCaption("Creating '" + crmFile.Name + "' in CRM...");
										AssemblyLogger.LogDebug("Creating the following item in CRM: " + crmFile.Name);
										var id = await service.CreateAsync(entity);
										// The new id is stored on the toolkit file, so the file
										// counts as linked when the toolkit file is saved.
										crmFile.CrmId = id;


										// The created record is also added to the matching cache,
										// so later name matches and the rebound lookups can find
										// it.
										if (crmFile is WelveLio.Common.ApplicationObjects.UserChart)
										{
											var item = entity.ToProxy<UserChart>();
											_userCharts.Add(item);
											fileItem.EntityInTargetOrganization = item;
										}
										else if (crmFile is WelveLio.Common.ApplicationObjects.SystemChart)
										{
											var item = entity.ToProxy<SystemChart>();
											_systemCharts.Add(item);
											fileItem.EntityInTargetOrganization = item;
										}
										else if (crmFile is ReportFile)
										{
											var item = entity.ToProxy<Report>();
											this._reports.Add(item);
											fileItem.EntityInTargetOrganization = item;
										}
										else if (crmFile is SitemapFile)
										{
											var item = entity.ToProxy<SiteMap>();
											_sitemaps.Add(item);
											fileItem.EntityInTargetOrganization = item;
										}
										else if (crmFile is WebResourceFileBase)
										{
											var item = entity.ToProxy<WebResource>();
											_webResources.Add(item);
											fileItem.EntityInTargetOrganization = item;
										}

										// ADD TO SOLUTION
										if (checkEditAddItemsToCurrentSolution.Checked)
										{
											// The component is added to the selected solution only
											// when CrmHelper confirms that the component type and
											// the solution are valid for it.
											var compType = FileHelper.GetSolutionComponentType(xrmToolkitFileType);
											var curSolution = XrmToolkit.Instance?.VisualStudioEventController?.CurrentOrganization?.SelectedSolution;

											var isValidSolutionComponent = await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, compType, entity.Id, curSolution);

											if (isValidSolutionComponent)
											{
												this.UpdateLoadingPanelCaption($"Adding '{crmFile.Name}' to the solution: {curSolution.Name}");
												await CrmHelper.AddFileToSolutionAsync(service, entity.Id, compType, curSolution.UniqueName);
											}
										}
									}
									else if (fileItem.Action == eLinkAction.LinkToExisting && fileItem.EntityInTargetOrganization != null)
									{
										linkResult.Result = eLinkResult.LinkedToExisting;
										// Linking only copies the chosen record's id onto the
										// toolkit file. CRM is contacted only when update and
										// publish is checked.
										crmFile.CrmId = fileItem.EntityInTargetOrganization.Id;

										AssemblyLogger.LogDebug($"Linking the file '{fileItem.CRMName}' to id: '{fileItem.EntityInTargetOrganization.Id}'");

										if (checkEditUpdateAndPublish.Checked)
										{
											this.UpdateLoadingPanelCaption("Updating '" + crmFile.Name + "' in CRM...");
											await _visualStudioController.PushToCrm(new List<FileBase> { crmFile }, true, new FormProgressHelper(this), service);
										}
									}
									else
									{
										AssemblyLogger.LogDebug("Unable to link the following item: " + fileItem.CRMName);
									}
								}
							}
						}
						catch (Exception ex2)
						{
							// Undoes the AddFile for this row, so the toolkit project keeps no
							// file whose link step threw.
							if (crmFile != null)
							{
								crmProject.RemoveFile(crmFile);
							}
							linkResult.Result = eLinkResult.Error;
							linkResult.Error = ex2.Message;
							AssemblyLogger.LogException(ex2, LogSeverity.Error, "There was an error linking the item.");
						}

						crmFile = null;
					}
				}
			}
			catch (Exception ex)
			{
				// A failure outside a single row, such as when creating the service, stops the
				// whole run. Rows already processed keep their results.
				XrmToolkit.ShowErrorMessage("There was an error creating the new links.", "Error Creating Links", ex, this);
			}
			finally
			{
				// Saved even after an error, so files linked before the failure are persisted.
				await _visualStudioController.FileController.XrmToolkitFile.SaveAsync();

				//bind the lookups
				this.BindWebResourceDataSources();

				treeListItemsToLink.EndUpdate();
				this.HideLoadingPanel();

				// The action is set to AlreadyLinked before the row is unchecked, so
				// NodeCheckedChanged leaves it alone instead of turning it into DoNotLink.
				foreach (var linkResult in linkResults)
				{
					if (linkResult.Result != eLinkResult.Error)
					{
						linkResult.LinkItem.Action = eLinkAction.AlreadyLinked;
						linkResult.Node.Checked = false;
						treeListItemsToLink.RefreshNode(linkResult.Node);
					}
				}

				// Any other already-linked row that is still checked is unchecked too.
				foreach (var projectNode in treeListItemsToLink.Nodes.OfType<TreeListNode>().ToList())
				{
					foreach (var childNode in projectNode.Nodes.OfType<TreeListNode>().ToList())
					{
						var item = (treeListItemsToLink.GetDataRecordByNode(childNode) as LinkItemConfig);

						if (item.Action == eLinkAction.AlreadyLinked && childNode.Checked)
						{
							childNode.Checked = false;
							treeListItemsToLink.RefreshNode(childNode);
						}
					}
				}
			}

			// Example: 3 linked, 1 created and 2 errors "A" and "B" give "Total Linked to Existing
			// Items: 3", then "Total Created in CRM: 1", then "Total Errors: 2", with "A" and "B"
			// each on its own line indented by three spaces.
			var successful = linkResults.Where(l => l.Result == eLinkResult.LinkedToExisting).Count();
			var added = linkResults.Where(l => l.Result == eLinkResult.Created).Count();
			var errors = linkResults.Where(l => l.Result == eLinkResult.Error).Count();

			string successfullyLinkedMsg = successful > 0 ? $"Total Linked to Existing Items: {successful}" : null;
			string createdMsg = added > 0 ? $"Total Created in CRM: {added}" : null;

			var errorMessage = "";

			if (errors > 0)
			{
				var errorMessages = linkResults.Where(l => l.Result == eLinkResult.Error).Select(l => l.Error).ToList();
				errorMessages.Insert(0, $"Total Errors: {errors}");

				errorMessage = string.Join(Environment.NewLine + "   ", errorMessages.ToArray());
			}

			var message = "";

			if (successful > 0) { message += successfullyLinkedMsg; }
			if (added > 0 )
			{
				if (!string.IsNullOrWhiteSpace(message)) { message += Environment.NewLine; }
				message += createdMsg;
			}
			if (errors > 0 )
			{
				if (!string.IsNullOrWhiteSpace(message)) { message += Environment.NewLine; }
				message += errorMessage;
			}

			XrmToolkit.ShowInformationMessage(message, "Link Results");

			// With any error the dialog stays open, so the failed rows, which are still checked,
			// can be retried.
			if (errors == 0)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Picks the display editor for the CRM Item/Name cell. Rows to be created get a text box,
		/// and linked rows get the lookup whose cached list matches the file's type. Other rows and
		/// columns keep the column's default editor.
		/// </summary>
		private void treeListItemsToLink_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column.FieldName == "CRMName")
			{
				var rec = treeListItemsToLink.GetDataRecordByNode(e.Node) as LinkItemConfig;

				if (rec.FileToLink != null)
				{
					if (rec.Action == eLinkAction.CreateInTarget)
					{
						e.RepositoryItem = this.repositoryItemTextEditNewName;
						return;
					}
					else if (rec.Action == eLinkAction.LinkToExisting || rec.Action == eLinkAction.AlreadyLinked)
					{
						var type = FileHelper.GetObjectType(rec.FileToLink.Name);
						WelveLio.Common.eXrmToolkitFileType xrmToolkitFileType = FileHelper.GetXrmToolkitType(type);

						// As in the Link handler, the recorded type of an already-linked file
						// overrides the type from its name, so the lookup matches what was
						// actually linked.
						if (rec.ExistingItem != null && rec.ExistingItem is FileBase fileBase)
						{
							xrmToolkitFileType = FileHelper.GetXrmToolkitType(rec.ExistingItem as FileBase);
						}

						if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.UserChart)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditUserCharts;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SystemChart)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditSystemCharts;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.ReportFile)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditReports;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.SitemapFile)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditSitemaps;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.HTML)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditHtmlFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.CSS)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditCSSFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.JsFile || xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.JsFileMin)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditJavaScriptFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.XML)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditXmlFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.PNG)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditPngFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.JPG)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditJpgFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.GIF)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditGifFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.Silverlight)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditSilverlightFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.XSL)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditXslFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.ICO)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditIconFiles;
						}
						else if (xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.DashboardXMLFile || xrmToolkitFileType == WelveLio.Common.eXrmToolkitFileType.DashboardJSONFile)
						{
							e.RepositoryItem = this.repositoryItemLookUpEditSystemForms;
						}
					}
				}
			}
		}

		private void treeListItemsToLink_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			this.FocusedNodeChanged();
		}

		/// <summary>
		/// Makes the Action and Name columns editable only for rows with no project and either no
		/// file or a create or link action. Project rows and already-linked or skipped files become
		/// read-only and lose column focus.
		/// </summary>
		private void FocusedNodeChanged()
		{
			var rec = (LinkItemConfig)this.treeListItemsToLink.GetDataRecordByNode(this.treeListItemsToLink.FocusedNode);

			if (rec.ProjectToLink == null && (rec.FileToLink == null || rec.Action == eLinkAction.CreateInTarget || rec.Action == eLinkAction.LinkToExisting))
			{
				this.treeListColumnAction.OptionsColumn.AllowFocus = true;
				this.treeListColumnName.OptionsColumn.AllowFocus = true;

				this.treeListColumnAction.OptionsColumn.ReadOnly = false;
				this.treeListColumnName.OptionsColumn.ReadOnly = false;
			}
			else
			{
				this.treeListColumnAction.OptionsColumn.AllowFocus = false;
				this.treeListColumnName.OptionsColumn.AllowFocus = false;
				this.treeListColumnAction.OptionsColumn.ReadOnly = true;
				this.treeListColumnName.OptionsColumn.ReadOnly = true;

				this.treeListItemsToLink.ClearFocusedColumn();
			}
		}

		/// <summary>
		/// While editing, the Action cell offers only Create and Link. To skip a row the user
		/// unchecks it instead.
		/// </summary>
		private void treeListItemsToLink_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column.FieldName == "Action")
			{
				e.RepositoryItem = this.repositoryItemImageComboBoxActionForEditing;
			}
		}

		/// <summary>
		/// The Name cell's editor and value depend on the action, so both the cell and the row are
		/// refreshed when the action changes.
		/// </summary>
		private void repositoryItemImageComboBoxActionForEditing_EditValueChanged(object sender, EventArgs e)
		{
			this.treeListItemsToLink.RefreshCell(this.treeListItemsToLink.FocusedNode, this.treeListColumnName);
			this.treeListItemsToLink.RefreshNode(this.treeListItemsToLink.FocusedNode);
		}

		/// <summary>
		/// Runs a find-and-replace over the suggested names of checked rows set to create, then
		/// repeats the name match, so a renamed row switches to LinkToExisting when a record with
		/// the new name exists. The form is re-enabled even when the dialog is cancelled.
		/// </summary>
		private async void barButtonItemFindAndReplace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Disable the actual ui to prevent anymore processing
			this.Enabled = false;
			// Change the cursor to indicate a long running process
			this.Cursor = Cursors.WaitCursor;

			// Show the find and replace form.
			var findAndReplaceForm = new frmFindAndReplace();

			if (findAndReplaceForm.ShowDialog() == DialogResult.OK)
			{
				treeListItemsToLink.BeginUpdate();
				// The scroll position is saved so the view can return to it after the refresh.
				var currentVisibleIndex = treeListItemsToLink.TopVisibleNodeIndex;

				this.ShowLoadingPanel("Replacing the specified text...");
				await Task.Run(() =>
				{

					//LOOP THROUGH COPY ITEMS
					foreach (var parentNode in treeListItemsToLink.Nodes.OfType<TreeListNode>().ToList())
					{
						foreach (var childNode in parentNode.Nodes.OfType<TreeListNode>().ToList())
						{
							var item = (treeListItemsToLink.GetDataRecordByNode(childNode) as LinkItemConfig);

							if (childNode.Checked)
							{
								if (item.Action == eLinkAction.CreateInTarget)
								{
									// The replace is case-sensitive. For example, finding "dev_"
									// and replacing it with "new_" turns "dev_account.js" into
									// "new_account.js" before the match runs.
									item.CRMName = item.CRMName.Replace(findAndReplaceForm.FindText, findAndReplaceForm.ReplaceText);

									item.EntityInTargetOrganization = SearchForEntity(item.FileToLink, item.CRMName);

									if (item.EntityInTargetOrganization != null)
									{
										// Matching entity exists in target org, show as link to item
										item.Action = eLinkAction.LinkToExisting;
									}
									else
									{
										// Matching entity does not exist in target org, show as create in target
										item.Action = eLinkAction.CreateInTarget;
									}
								}
							}
						}
					}
				});

				// The scroll position is restored, then one data-source refresh repaints the
				// changed names and actions.
				treeListItemsToLink.TopVisibleNodeIndex = currentVisibleIndex;
				treeListItemsToLink.EndUpdate();
				RefreshTreelistDataSource();

				this.HideLoadingPanel();
			}

			// Renable the UI
			this.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The members' values 0 to 3 match the item values of the Action column's image combo
		/// boxes, because VirtualTreeGetCellValue passes the action as an int. Reordering the
		/// members would mislabel the cells.
		/// </summary>
		private enum eLinkAction
		{
			[Description("Already Linked")]
			AlreadyLinked,

			[Description("DO NOT LINK")]
			DoNotLink,

			[Description("Create in target organization")]
			CreateInTarget,

			[Description("Link to existing item in target organization")]
			LinkToExisting,
		}

		/// <summary>
		/// One row of the virtual tree, which is the root, a project or a file. It serves its cells
		/// and children to the TreeList on request and takes edited values back.
		/// </summary>
		private class LinkItemConfig : TreeList.IVirtualTreeListData
		{
			/// <summary>
			/// The action restored when an unchecked row is checked again.
			/// </summary>
			private eLinkAction? _previousAction;
			private eLinkAction? _action;

			/// <summary>
			/// Child rows. Files are all added directly under their project row.
			/// </summary>
			public List<LinkItemConfig> _children = new List<LinkItemConfig>();

			public LinkItemConfig()
			{
			}

			public LinkItemConfig(EnvDTE.ProjectItem file)
			{
				// File rows show their path relative to the project directory.
				var relativePath = file.ContainingProject.GetProjectDirectory().GetRelativePath(file.GetFileName());

				this.RelativePath = relativePath;
				this.FileToLink = file;
			}

			public LinkItemConfig(EnvDTE.Project project)
			{
				// Project rows show the project file name.
				this.RelativePath = project.GetProjectFileName();
				this.ProjectToLink = project;
			}

			public string RelativePath { get; }
			public string CRMName { get; set; }
			public string CRMDisplayName { get; set; }
			public EnvDTE.ProjectItem FileToLink { get; }
			public EnvDTE.Project ProjectToLink { get; }
			/// <summary>
			/// The toolkit's record for this project or file when it is already linked, otherwise
			/// null.
			/// </summary>
			public object ExistingItem { get; set; }
			public Entity EntityInTargetOrganization { get; set; }
			public eLinkAction? PreviousAction => this._previousAction;

			/// <summary>
			/// The first create or link value seeds PreviousAction, and after that each set moves
			/// the old action into PreviousAction. Example: Create, then DoNotLink on uncheck,
			/// leaves PreviousAction as Create; rechecking sets Create again, with PreviousAction
			/// DoNotLink.
			/// </summary>
			public eLinkAction? Action
			{
				get { return this._action; }
				set
				{
					if ((value == eLinkAction.CreateInTarget || value == eLinkAction.LinkToExisting) && _previousAction == null)
					{
						_previousAction = value;
					}
					else
					{
						_previousAction = _action;
					}

					this._action = value;
				}
			}

			public void AddChild(LinkItemConfig item)
			{
				this._children.Add(item);
			}

			/// <summary>
			/// The TreeList calls this for each row to build the level below it; rows without
			/// children hand back an empty list.
			/// </summary>
			public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
			{
				info.Children = this._children;
			}

			/// <summary>
			/// Supplies cell values by field name: the relative path, the action as an int for the
			/// image combo, and for CRMName either the linked entity or the new name, depending on
			/// the action. An unset action leaves the Action cell empty, and DoNotLink leaves the
			/// Name cell empty.
			/// </summary>
			public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
			{
				if (info.Column.FieldName == "FileName")
				{
					info.CellData = this.RelativePath;
				}
				else if (info.Column.FieldName == "Action")
				{
					if (this.Action != null) { info.CellData = (int)this.Action; }
				}
				else if (info.Column.FieldName == "CRMName")
				{
					if (this.Action == eLinkAction.LinkToExisting || this.Action == eLinkAction.AlreadyLinked)
					{
						info.CellData = this.EntityInTargetOrganization;
					}
					else if (this.Action == eLinkAction.CreateInTarget)
					{
						info.CellData = this.CRMName;
					}
				}
			}

			/// <summary>
			/// Takes edited values back. The Action combo value goes through the Action setter, and
			/// a CRMName edit is stored as text for create rows or as the selected entity for link
			/// rows.
			/// </summary>
			public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
			{
				if (info.Column.FieldName == "Action")
				{
					this.Action = (eLinkAction)info.NewCellData;
				}
				else if (info.Column.FieldName == "CRMName")
				{
					var item = info.Node as LinkItemConfig;
					var action = item.Action;

					if (action == eLinkAction.CreateInTarget)
					{
						this.CRMName = info.NewCellData as string;
					}
					else if (action == eLinkAction.LinkToExisting)
					{
						item.EntityInTargetOrganization = info.NewCellData as Entity;
					}
				}
			}
		}

		/// <summary>
		/// Outcome recorded for each processed row; the summary counts each value separately.
		/// </summary>
		private enum eLinkResult
		{
			LinkedToExisting,
			Created,
			Error,
		}

		/// <summary>
		/// Pairs a row's data with its tree node, so the Link handler can update and refresh the
		/// node after processing.
		/// </summary>
		private class LinkResult
		{
			public LinkResult(LinkItemConfig item, TreeListNode node)
			{
				this.LinkItem = item;
				this.Node = node;
			}

			public TreeListNode Node { get; private set; }
			public LinkItemConfig LinkItem { get; private set; }
			public eLinkResult Result { get; set; }
			public string Error { get; set; }
		}
	}
}
