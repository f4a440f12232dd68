/*
 * Shows a grid of every top-level security role (those with no parent role) against the privileges
 * of one customizable entity, lets the user change privilege depths by clicking, and writes the
 * changed privileges back through the organization service. Load creates `_service` first, and
 * `RefreshData` then fills `_roleContainers`. That list is the grid's data source, the list
 * `SaveChanges` walks, and the list `IsPrivilegeChanged` scans to enable the save buttons and
 * guard refresh and close. A depth of -2 marks a privilege the role cannot have for the entity and
 * is skipped when cycling; -1 marks a privilege to remove; 0 to 3 are depths to add. After a save,
 * each role that changed can also be added to the organization's selected solution.
 */
using DevExpress.XtraBars;
using SS.Crm.Linq;
using PRINETOR.Utils;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using System.Drawing;
using BitFactory.Logging;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    ///     Allow the user to modify the permissions of an entity
    /// </summary>
    public class frmEditEntityPermissions : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        /// <summary>
        /// Supplies the organization service; the Load handler dereferences it, so forms built with
        /// the parameterless constructor cannot load.
        /// </summary>
        private readonly ConnectionInfo _connectionInfo;
        /// <summary>
        /// Only read in `SaveChanges`, to find the selected solution that changed roles are added
        /// to.
        /// </summary>
        private readonly CrmOrganization _crmOrganization;
        private readonly OrganizationCache _organizationCache;

        /// <summary>
        /// Created asynchronously in the Load handler; every query and update in the form goes
        /// through it, so nothing may use it before Load finishes.
        /// </summary>
        private IOrganizationService _service;
        /// <summary>
        /// Rebuilt from the server on each refresh, which discards unsaved edits; the grid binds to
        /// this same list, so edits made through the grid are edits to these containers.
        /// </summary>
        List<RoleContainer> _roleContainers;
        #endregion
        #region Constructors

        /// <summary>
        /// Only builds the controls; the three fields stay null.
        /// </summary>
        public frmEditEntityPermissions()
        {
            InitializeComponent();
        }

        public frmEditEntityPermissions(ConnectionInfo connectionInfo, CrmOrganization crmOrganization, OrganizationCache organizationCache) : this()
        {
            _connectionInfo = connectionInfo;
            _crmOrganization = crmOrganization;
            _organizationCache = organizationCache;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void frmEditEntityPermissions_Load(object sender, EventArgs e)
        {
            // The panel stays up across service creation, data loading and the DPI image swap, and
            // is hidden only at the end.
            this.ShowLoadingPanel("Loading metadata...");
            _service = await _connectionInfo.CreateNewOrganizationServiceAsync();
            await RefreshData();
            // At 96 DPI or lower the 16-pixel toolbar images and 12-pixel security images are
            // used; above it the 32-pixel and 24-pixel sets replace them.
            if (ComputerHelper.GetDPI(this) <= 96)
            {
                this.barManager1.Images = imageCollectionNavigation_small;
                this.RepositoryItemImageComboBoxSecurityLevel.SmallImages = ImageListSecurity_small;
            }
            else
            {
                this.barManager1.Images = imageCollectionNavigation_large;
                this.RepositoryItemImageComboBoxSecurityLevel.SmallImages = imageListSecurity_large;

            }
            this.HideLoadingPanel();
        }

        private async Task RefreshData()
        {
            var entityMetaDataList = this._organizationCache.MetadataCache.EntityMetadatas;
            // `IsCustomizable.Value` is read directly, so any entity whose metadata lacks that
            // value would throw here rather than be filtered out.
            entityMetaDataList = entityMetaDataList.Where(meta => meta.IsCustomizable.Value).OrderBy(meta => meta.GetControlDisplayName()).ToList();
            this.LookUpEditEntity.Properties.DataSource = entityMetaDataList;

            // Only roles without a parent role are loaded, sorted by name.
            var roles = await CrmQueryFactory.Queryable<SecurityRole>(this._service).Where(r => r.ParentRole == null).OrderBy(r => r.Name).ToListAsync();
            // Issues one privilege request per role, in sequence, so load time grows with the
            // number of roles.
            _roleContainers = await GetRoleContainers(roles);

            this.GridControlPermissions.DataSource = _roleContainers; 
            // The containers are new objects, so the selected entity's privileges must be copied
            // onto them again before the grid can show depths.
            this.OnLookupEditEntityChanged();
            // With freshly loaded containers nothing is dirty, so this disables both save buttons.
            this.OnPrivilegeChanged();
            GridViewPermissions.ExpandAllGroups();

        }

        /// <summary>
        /// Returns one container per role, in the order of `roles`, each holding the privileges the
        /// server reports for that role across all entities.
        /// </summary>
        public async Task<List<RoleContainer>> GetRoleContainers(List<SecurityRole> roles)
        {
            var roleContainers = new List<RoleContainer>();
            foreach (var role in roles)
            {
                var retrievePrivilgesRequest = new RetrieveRolePrivilegesRoleRequest() { RoleId = role.Id };
                // The `as` cast gives null for any other response type, which would then throw on
                // the next line.
                var retrievePrivilegesResult = (await this._service.ExecuteAsync(retrievePrivilgesRequest)) as RetrieveRolePrivilegesRoleResponse;

                roleContainers.Add(new RoleContainer(role, retrievePrivilegesResult.RolePrivileges.ToList()));
            }
            return roleContainers;
        }


        private void GridViewPermissions_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateGridCursor();
        }

        /// <summary>
        /// Reads the mouse position directly instead of taking it from the event, so it can also be
        /// called after a click to update the cursor.
        /// </summary>
        private void UpdateGridCursor()
        {
            var gridCoordinates = this.GridControlPermissions.PointToClient(MousePosition);
            GridHitInfo hitInfo = this.GridViewPermissions.CalcHitInfo(gridCoordinates);

            RoleContainer role = this.GridViewPermissions.GetRow(hitInfo.RowHandle) as RoleContainer;
            EntityMetadata entityMetadata = this.LookUpEditEntity.EditValue as EntityMetadata;

            // A header shows the hand when clicking it would cycle a column: any column except
            // Role Name, once an entity is chosen, but Assign and Share only when the entity is
            // user-owned.
            if (hitInfo.InColumnPanel && hitInfo.Column != GridColumnRoleName && entityMetadata != null && (entityMetadata.OwnershipType == OwnershipTypes.UserOwned || (hitInfo.Column != GridColumnShare && hitInfo.Column != GridColumnAssign)))
            {
                GridControlPermissions.Cursor = Cursors.Hand;
            }
            else if (hitInfo.InRowCell && hitInfo.Column == GridColumnRoleName)
            {
                GridControlPermissions.Cursor = Cursors.Hand;
            }
            else if (role != null && hitInfo.Column != null && hitInfo.Column.Tag != null && role.GetPrivilgeDepth((PrivilegeType)hitInfo.Column.Tag) != -2)
            {
                GridControlPermissions.Cursor = Cursors.Hand;
            }
            else
            {
                GridControlPermissions.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// A click in a cell cycles that cell, and a click on the Role Name cell cycles the whole
        /// row. A click on a column header cycles that privilege for every editable role. Roles
        /// listed in `RoleContainer.ReadOnlyRoles` are never changed.
        /// </summary>
        private void GridViewPermissions_MouseUp(object sender, MouseEventArgs e)
        {
            var gridCoordinates = this.GridControlPermissions.PointToClient(MousePosition);
            GridHitInfo hitInfo = this.GridViewPermissions.CalcHitInfo(gridCoordinates);
            if (hitInfo.InRowCell)
            {
                var row = this.GridViewPermissions.GetRow(hitInfo.RowHandle) as RoleContainer;
                if (row != null && !RoleContainer.ReadOnlyRoles.Contains(row.RoleName))
                {
                    if (hitInfo.Column != GridColumnRoleName)
                    {
                        // The column Tag holds the `PrivilegeType` number that selects which
                        // privilege of the row is read and written.
                        int currentValue = row.GetPrivilgeDepth((PrivilegeType)hitInfo.Column.Tag);
                        var nextValue = GetNextValue(currentValue);
                        row.SetPrivilegeDepth((PrivilegeType)hitInfo.Column.Tag, nextValue);
                        this.GridViewPermissions.RefreshRowCell(hitInfo.RowHandle, hitInfo.Column);
                    }
                    else
                    {
                        // Finds the lowest depth in the row, ignoring -2 cells, so the row steps
                        // from its lowest level; e.g. Create 0, Read 2, Write 0 and the rest -2
                        // give 0.
                        int currentValue = MinAvailable(row.Append, row.AppendTo);
                        currentValue = MinAvailable(row.Create, currentValue);
                        currentValue = MinAvailable(row.Delete, currentValue);
                        currentValue = MinAvailable(row.Read, currentValue);
                        currentValue = MinAvailable(row.Write, currentValue);
                        EntityMetadata entityMetadata = this.LookUpEditEntity.EditValue as EntityMetadata;
                        // Assign and Share count toward the minimum only for entities that are not
                        // organization-owned.
                        if (entityMetadata != null && entityMetadata.OwnershipType != OwnershipTypes.OrganizationOwned)
                        {
                            currentValue = MinAvailable(row.Assign, currentValue);
                            currentValue = MinAvailable(row.Share, currentValue);
                        }
                        
                        // Continuing the example, a user-owned entity gives next value 1, so only
                        // Create and Write (both 0) move to 1 while Read stays at 2.
                        var nextValue = GetNextValue(currentValue);

                        // Only properties equal to the minimum advance, and the checks cover all
                        // eight properties, Assign and Share included.
                        if (row.Append == currentValue)
                        {
                            row.Append = nextValue;
                        }

                        if (row.AppendTo == currentValue)
                        {
                            row.AppendTo = nextValue;
                        }

                        if (row.Assign == currentValue)
                        {
                            row.Assign = nextValue;
                        }

                        if (row.Create == currentValue)
                        {
                            row.Create = nextValue;
                        }

                        if (row.Delete == currentValue)
                        {
                            row.Delete = nextValue;
                        }

                        if (row.Read == currentValue)
                        {
                            row.Read = nextValue;
                        }

                        if (row.Share == currentValue)
                        {
                            row.Share = nextValue;
                        }

                        if (row.Write == currentValue)
                        {
                            row.Write = nextValue;
                        }
                        GridViewPermissions.RefreshRow(hitInfo.RowHandle);
                    }
                }
            }
            else if (hitInfo.InColumnPanel && hitInfo.Column != null && hitInfo.Column != GridColumnRoleName)
            {
                var privilegeType = (PrivilegeType)hitInfo.Column.Tag;
                // Starts at the highest depth, 3, and lowers it to the smallest depth among
                // editable roles that have the privilege. If no role qualifies, no row can match
                // below, so nothing changes.
                int currentValue = 3;
                for (int i = 0; i < GridViewPermissions.RowCount; i++)
                {
                    var row = this.GridViewPermissions.GetRow(i) as RoleContainer;
                    if (row != null && !RoleContainer.ReadOnlyRoles.Contains(row.RoleName) && row.GetPrivilgeDepth(privilegeType) > -2)
                    {
                        currentValue = Math.Min(currentValue, row.GetPrivilgeDepth(privilegeType));
                    }
                }

                // Every qualifying role at that minimum moves to the next value; roles already
                // above it are left alone.
                var nextValue = GetNextValue(currentValue);

                for (int i = 0; i < GridViewPermissions.RowCount; i++)
                {
                    var row = this.GridViewPermissions.GetRow(i) as RoleContainer;
                    if (row != null && !RoleContainer.ReadOnlyRoles.Contains(row.RoleName) && row.GetPrivilgeDepth(privilegeType) == currentValue)
                    {
                        row.SetPrivilegeDepth(privilegeType, nextValue);
                    }
                }
                this.GridViewPermissions.RefreshData();
            }
            // Runs after every click, even one that changed nothing, so the save buttons always
            // match the current dirty state.
            OnPrivilegeChanged();
            UpdateGridCursor();
        }

        /// <summary>
        /// Returns the smaller depth while treating -2 as absent: `MinAvailable(-2, 1)` is 1,
        /// `MinAvailable(0, 2)` is 0, and two -2 values give -2.
        /// </summary>
        private static int MinAvailable(int first, int second)
        {
            if (first == -2)
            {
                return second;
            }
            if (second == -2)
            {
                return first;
            }
            return Math.Min(first, second);
        }

        /// <summary>
        /// Gives the depth after `CurrentValue`. For organization-owned entities 3 becomes -1 and
        /// anything else becomes 3, so a click toggles between -1 and 3. For other entities the
        /// cycle is -1, 0, 1, 2, 3, then back to -1. With no entity selected the result is -2.
        /// </summary>
        private int GetNextValue(int CurrentValue)
        {
            EntityMetadata entityMetadata = this.LookUpEditEntity.EditValue as EntityMetadata;
            if (entityMetadata != null)
            {
                if (entityMetadata.OwnershipType == OwnershipTypes.OrganizationOwned)
                {
                    if (CurrentValue == 3)
                    {
                        return -1;
                    }
                    return 3;
                }
                if (CurrentValue == 3)
                {
                    return -1;
                }
                return CurrentValue + 1;
            }
            return -2;
        }

        private void LookUpEditEntity_EditValueChanged(object sender, EventArgs e)
        {
            OnLookupEditEntityChanged();
        }

        /// <summary>
        /// The form is disabled while the containers are updated and the grid is redrawn. If no
        /// entity is selected, `AvailablePrivileges` keeps its previous values and only the grid is
        /// redrawn.
        /// </summary>
        private void OnLookupEditEntityChanged()
        {
            this.GridViewPermissions.ShowLoadingPanel();
            this.Enabled = false;

            EntityMetadata entityMetadata = this.LookUpEditEntity.EditValue as EntityMetadata;
            
            // Populate the 'AvailablePrivileges' with the privileges from the selected entity metadata
            if (entityMetadata != null)
            {
                foreach (RoleContainer roleContainer in _roleContainers) {
                    // Each container gets its own list copy of the entity's privileges.
                    roleContainer.AvailablePrivileges = entityMetadata.Privileges.ToList();
                }
            }

            this.GridControlPermissions.RefreshDataSource();
            this.Enabled = true;
            this.GridViewPermissions.HideLoadingPanel();
        }

               
        private async void BarButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Asks for confirmation only when something is dirty; anything but OK keeps the
            // current edits and skips the reload.
            if (this.IsPrivilegeChanged &&
                DevExpress.XtraEditors.XtraMessageBox.Show("You will lose any changes you have made. Would you like to continue?", "Refresh?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            this.ShowLoadingPanel("Refreshing data...");

            await RefreshData();

            this.HideLoadingPanel();
        }

        private async void BarButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            await SaveChanges();
        }

        private async void BarButtonItemSaveAndClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // `SaveChanges` handles its own exceptions, so the form attempts to close even after a
            // failed save. The failed privileges stay dirty, so the closing prompt then appears.
            await SaveChanges();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        enum eAction
        {
            Add,
            Remove
        }

        /// <summary>
        /// For each role, dirty privileges at depth 0 or higher go in a single add request, and
        /// each dirty privilege at -1 goes in its own remove request. Dirty privileges at -2 are
        /// not sent. Each container is reset only after its request succeeds, so on an error the
        /// earlier changes are clean and the rest stay dirty for another save.
        /// </summary>
        private async Task SaveChanges()
        {
            try
            {
                this.ShowLoadingPanel("Updating Role/s...");

                var modifiedRoles = new List<RoleContainer>();

                foreach (RoleContainer roleContainer in _roleContainers)
                {
                    var rolesToAddOrUpdate = new List<RolePrivilegeContainer>();
                    var rolesToRemove = new List<RolePrivilegeContainer>();
                    foreach (var privlege in roleContainer.RolePrivilegeContainers)
                    {
                        if (privlege.IsDirty && privlege.Depth >= 0)
                        {
                            rolesToAddOrUpdate.Add(privlege);
                        }
                        else if (privlege.IsDirty && privlege.Depth == -1)
                        {
                            rolesToRemove.Add(privlege);
                        }
                    }

                    if (rolesToAddOrUpdate.Count > 0)
                    {
                        modifiedRoles.Add(roleContainer);
                        // The add request carries the `RolePrivilege` of each container, so depth
                        // changes reach the server through that object.
                        var addPrivilegesToRoleRequest = new AddPrivilegesRoleRequest() { RoleId = roleContainer.RoleId, Privileges = rolesToAddOrUpdate.Select(r => r.RolePrivilege).ToArray() };
                        this.UpdateLoadingPanelCaption("Updating Role '" + roleContainer.RoleName + "'...");
                        await this._service.ExecuteAsync(addPrivilegesToRoleRequest);
                        foreach (var updatedRolePrivilegeContainer in rolesToAddOrUpdate)
                        {
                            updatedRolePrivilegeContainer.Reset();
                        }
                    }

                    if (rolesToRemove.Count > 0)
                    {
                        // A role with both additions and removals is added twice here; the
                        // grouping below removes the duplicate.
                        modifiedRoles.Add(roleContainer);
                        foreach (var rolePrivilegeContainer in rolesToRemove)
                        {
                            var removePrivilegesToRoleRequest = new RemovePrivilegeRoleRequest() { RoleId = roleContainer.RoleId, PrivilegeId = rolePrivilegeContainer.PrivilegeId };
                            this.UpdateLoadingPanelCaption("Updating Role '" + roleContainer.RoleName + "'...");
                            await this._service.ExecuteAsync(removePrivilegesToRoleRequest);

                            rolePrivilegeContainer.Reset();
                        }
                    }
                }

                // Keeps the first container per role id, preserving order, so each role is added
                // to the solution at most once.
                modifiedRoles = modifiedRoles.GroupBy(r => r.RoleId).Select(r => r.First()).ToList();

                // Add role(s) to solution
                if (_crmOrganization.SelectedSolution != null && !string.IsNullOrEmpty(_crmOrganization.SelectedSolution.UniqueName) && _crmOrganization.SelectedSolution.UniqueName.ToLowerInvariant() != "default")
                {
                    foreach (RoleContainer roleContainer in modifiedRoles)
                    {
                        // Each role is checked against the solution first, and only roles that
                        // pass are added to it.
                        if (await WelveLio.Common.Helpers.CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(_service, SolutionComponent.eComponentType.Role, roleContainer.RoleId, _crmOrganization.SelectedSolution))
                        {
                            this.UpdateLoadingPanelCaption("Adding the Role '" + roleContainer.RoleName + "' to the solution '" + _crmOrganization.SelectedSolution.Name + "'...");
                            await WelveLio.Common.Helpers.CrmHelper.AddFileToSolutionAsync(_service, roleContainer.RoleId, SolutionComponent.eComponentType.Role, _crmOrganization.SelectedSolution.UniqueName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error, from a privilege request or from the solution step, is logged and
                // shown in one message, and the remaining roles are not processed.
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error updating the security role/s");
                DevExpress.XtraEditors.XtraMessageBox.Show("There was an error updating the security role/s: " + ex.Message, "Error updating roles", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.HideLoadingPanel();
                // Runs even after a failure, so the buttons stay enabled while unsaved or unsent
                // privileges remain dirty.
                this.OnPrivilegeChanged();
            }
        }

        private void OnPrivilegeChanged()
        {
            this.BarButtonItemSave.Enabled = this.IsPrivilegeChanged;
            this.BarButtonItemSaveAndClose.Enabled = this.BarButtonItemSave.Enabled;
        }

        /// <summary>
        /// True as soon as any role container reports itself dirty.
        /// </summary>
        bool IsPrivilegeChanged
        {
            get
            {
                foreach (RoleContainer roleContainer in _roleContainers)
                {
                    if (roleContainer.IsDirty)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        private void frmEditEntityPermissions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Yes lets the form close; No and Cancel both keep it open with the edits.
            if (this.IsPrivilegeChanged && DevExpress.XtraEditors.XtraMessageBox.Show("There are unsaved changes.  Would you still like to close the window?", "Close Window", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl GridControlPermissions;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewPermissions;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnCreate;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnRead;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnWrite;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnAppend;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnAppendTo;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnAssign;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnShare;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemSaveAndClose;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Clicking a cell in this column cycles the whole row instead of one privilege.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnRoleName;
        private System.Windows.Forms.ImageList ImageListSecurity_small;
        /// <summary>
        /// Maps each depth from -2 to 3 to an image index in the security image list; -2 maps to
        /// index -1, so those cells show no image.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RepositoryItemImageComboBoxSecurityLevel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Its edit value is an `EntityMetadata` object; the cursor, click and cycling logic all
        /// read the entity's ownership type from it.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit LookUpEditEntity;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRefresh;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnBusinessUnit;
        private DevExpress.Utils.ImageCollection imageCollectionNavigation_small;
        /// <summary>
        /// Chosen in the Load handler instead of the small set when the screen is above 96 DPI.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollectionNavigation_large;
        private System.Windows.Forms.ImageList imageListSecurity_large;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes `components`, which owns the image lists, image collections, bar manager
            // and controller created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each privilege column's Tag is set to a `PrivilegeType` number that the click and cursor
        /// handlers cast back. The view groups rows by their first sort column, the business unit,
        /// and sorts by role name within each group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditEntityPermissions));
            this.GridControlPermissions = new DevExpress.XtraGrid.GridControl();
            this.GridViewPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnBusinessUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemImageComboBoxSecurityLevel = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ImageListSecurity_small = new System.Windows.Forms.ImageList(this.components);
            this.GridColumnRead = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnWrite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnAppend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnAppendTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnAssign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnShare = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BarButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionNavigation_small = new DevExpress.Utils.ImageCollection(this.components);
            this.LookUpEditEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.imageCollectionNavigation_large = new DevExpress.Utils.ImageCollection(this.components);
            this.imageListSecurity_large = new System.Windows.Forms.ImageList(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageComboBoxSecurityLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionNavigation_small)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditEntity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionNavigation_large)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControlPermissions
            // 
            this.GridControlPermissions.Location = new System.Drawing.Point(12, 36);
            this.GridControlPermissions.MainView = this.GridViewPermissions;
            this.GridControlPermissions.Name = "GridControlPermissions";
            this.GridControlPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemImageComboBoxSecurityLevel});
            this.GridControlPermissions.ShowOnlyPredefinedDetails = true;
            this.GridControlPermissions.Size = new System.Drawing.Size(816, 349);
            this.GridControlPermissions.TabIndex = 1;
            this.GridControlPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewPermissions});
            // 
            // GridViewPermissions
            // 
            this.GridViewPermissions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnRoleName,
            this.GridColumnBusinessUnit,
            this.GridColumnCreate,
            this.GridColumnRead,
            this.GridColumnWrite,
            this.GridColumnDelete,
            this.GridColumnAppend,
            this.GridColumnAppendTo,
            this.GridColumnAssign,
            this.GridColumnShare});
            this.GridViewPermissions.GridControl = this.GridControlPermissions;
            this.GridViewPermissions.GroupCount = 1;
            this.GridViewPermissions.Name = "GridViewPermissions";
            this.GridViewPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridViewPermissions.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GridViewPermissions.OptionsSelection.EnableAppearanceHideSelection = false;
            this.GridViewPermissions.OptionsView.EnableAppearanceOddRow = true;
            this.GridViewPermissions.OptionsView.ShowGroupPanel = false;
            this.GridViewPermissions.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewPermissions.OptionsView.ShowIndicator = false;
            this.GridViewPermissions.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.GridViewPermissions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GridColumnBusinessUnit, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GridColumnRoleName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.GridViewPermissions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridViewPermissions_MouseUp);
            this.GridViewPermissions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GridViewPermissions_MouseMove);
            // 
            // GridColumnRoleName
            // 
            this.GridColumnRoleName.Caption = "Role";
            this.GridColumnRoleName.FieldName = "RoleName";
            this.GridColumnRoleName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.GridColumnRoleName.Name = "GridColumnRoleName";
            this.GridColumnRoleName.OptionsColumn.AllowEdit = false;
            this.GridColumnRoleName.OptionsColumn.AllowFocus = false;
            this.GridColumnRoleName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnRoleName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnRoleName.Visible = true;
            this.GridColumnRoleName.VisibleIndex = 0;
            this.GridColumnRoleName.Width = 219;
            // 
            // GridColumnBusinessUnit
            // 
            this.GridColumnBusinessUnit.Caption = "Business Unit";
            this.GridColumnBusinessUnit.FieldName = "BusinessUnit";
            this.GridColumnBusinessUnit.Name = "GridColumnBusinessUnit";
            this.GridColumnBusinessUnit.Visible = true;
            this.GridColumnBusinessUnit.VisibleIndex = 1;
            // 
            // GridColumnCreate
            // 
            this.GridColumnCreate.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnCreate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnCreate.Caption = "Create";
            this.GridColumnCreate.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnCreate.FieldName = "Create";
            this.GridColumnCreate.Name = "GridColumnCreate";
            this.GridColumnCreate.OptionsColumn.AllowEdit = false;
            this.GridColumnCreate.OptionsColumn.AllowFocus = false;
            this.GridColumnCreate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnCreate.OptionsFilter.AllowFilter = false;
            this.GridColumnCreate.Tag = 1;
            this.GridColumnCreate.Visible = true;
            this.GridColumnCreate.VisibleIndex = 1;
            this.GridColumnCreate.Width = 74;
            // 
            // RepositoryItemImageComboBoxSecurityLevel
            // 
            this.RepositoryItemImageComboBoxSecurityLevel.AutoHeight = false;
            this.RepositoryItemImageComboBoxSecurityLevel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemImageComboBoxSecurityLevel.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RepositoryItemImageComboBoxSecurityLevel.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, 2)});
            this.RepositoryItemImageComboBoxSecurityLevel.LargeImages = this.ImageListSecurity_small;
            this.RepositoryItemImageComboBoxSecurityLevel.Name = "RepositoryItemImageComboBoxSecurityLevel";
            this.RepositoryItemImageComboBoxSecurityLevel.SmallImages = this.ImageListSecurity_small;
            // 
            // ImageListSecurity_small
            // 
            this.ImageListSecurity_small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListSecurity_small.ImageStream")));
            this.ImageListSecurity_small.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListSecurity_small.Images.SetKeyName(0, "security_business_unit_12.png");
            this.ImageListSecurity_small.Images.SetKeyName(1, "security_none_12.png");
            this.ImageListSecurity_small.Images.SetKeyName(2, "security_organization_12.png");
            this.ImageListSecurity_small.Images.SetKeyName(3, "security_parent_child_business_unit_12.png");
            this.ImageListSecurity_small.Images.SetKeyName(4, "security_user_12.png");
            // 
            // GridColumnRead
            // 
            this.GridColumnRead.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnRead.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnRead.Caption = "Read";
            this.GridColumnRead.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnRead.FieldName = "Read";
            this.GridColumnRead.Name = "GridColumnRead";
            this.GridColumnRead.OptionsColumn.AllowEdit = false;
            this.GridColumnRead.OptionsColumn.AllowFocus = false;
            this.GridColumnRead.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnRead.OptionsFilter.AllowFilter = false;
            this.GridColumnRead.Tag = 2;
            this.GridColumnRead.Visible = true;
            this.GridColumnRead.VisibleIndex = 2;
            this.GridColumnRead.Width = 74;
            // 
            // GridColumnWrite
            // 
            this.GridColumnWrite.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnWrite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnWrite.Caption = "Write";
            this.GridColumnWrite.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnWrite.FieldName = "Write";
            this.GridColumnWrite.Name = "GridColumnWrite";
            this.GridColumnWrite.OptionsColumn.AllowEdit = false;
            this.GridColumnWrite.OptionsColumn.AllowFocus = false;
            this.GridColumnWrite.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnWrite.OptionsFilter.AllowFilter = false;
            this.GridColumnWrite.Tag = 3;
            this.GridColumnWrite.Visible = true;
            this.GridColumnWrite.VisibleIndex = 3;
            this.GridColumnWrite.Width = 74;
            // 
            // GridColumnDelete
            // 
            this.GridColumnDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnDelete.Caption = "Delete";
            this.GridColumnDelete.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnDelete.FieldName = "Delete";
            this.GridColumnDelete.Name = "GridColumnDelete";
            this.GridColumnDelete.OptionsColumn.AllowEdit = false;
            this.GridColumnDelete.OptionsColumn.AllowFocus = false;
            this.GridColumnDelete.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnDelete.OptionsFilter.AllowFilter = false;
            this.GridColumnDelete.Tag = 4;
            this.GridColumnDelete.Visible = true;
            this.GridColumnDelete.VisibleIndex = 4;
            this.GridColumnDelete.Width = 74;
            // 
            // GridColumnAppend
            // 
            this.GridColumnAppend.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnAppend.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnAppend.Caption = "Append";
            this.GridColumnAppend.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnAppend.FieldName = "Append";
            this.GridColumnAppend.Name = "GridColumnAppend";
            this.GridColumnAppend.OptionsColumn.AllowEdit = false;
            this.GridColumnAppend.OptionsColumn.AllowFocus = false;
            this.GridColumnAppend.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnAppend.OptionsFilter.AllowFilter = false;
            this.GridColumnAppend.Tag = 7;
            this.GridColumnAppend.Visible = true;
            this.GridColumnAppend.VisibleIndex = 5;
            this.GridColumnAppend.Width = 74;
            // 
            // GridColumnAppendTo
            // 
            this.GridColumnAppendTo.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnAppendTo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnAppendTo.Caption = "Append To";
            this.GridColumnAppendTo.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnAppendTo.FieldName = "AppendTo";
            this.GridColumnAppendTo.Name = "GridColumnAppendTo";
            this.GridColumnAppendTo.OptionsColumn.AllowEdit = false;
            this.GridColumnAppendTo.OptionsColumn.AllowFocus = false;
            this.GridColumnAppendTo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnAppendTo.OptionsFilter.AllowFilter = false;
            this.GridColumnAppendTo.Tag = 8;
            this.GridColumnAppendTo.Visible = true;
            this.GridColumnAppendTo.VisibleIndex = 6;
            this.GridColumnAppendTo.Width = 74;
            // 
            // GridColumnAssign
            // 
            this.GridColumnAssign.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnAssign.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnAssign.Caption = "Assign";
            this.GridColumnAssign.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnAssign.FieldName = "Assign";
            this.GridColumnAssign.Name = "GridColumnAssign";
            this.GridColumnAssign.OptionsColumn.AllowEdit = false;
            this.GridColumnAssign.OptionsColumn.AllowFocus = false;
            this.GridColumnAssign.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnAssign.OptionsFilter.AllowFilter = false;
            this.GridColumnAssign.Tag = 5;
            this.GridColumnAssign.Visible = true;
            this.GridColumnAssign.VisibleIndex = 7;
            this.GridColumnAssign.Width = 74;
            // 
            // GridColumnShare
            // 
            this.GridColumnShare.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumnShare.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumnShare.Caption = "Share";
            this.GridColumnShare.ColumnEdit = this.RepositoryItemImageComboBoxSecurityLevel;
            this.GridColumnShare.FieldName = "Share";
            this.GridColumnShare.Name = "GridColumnShare";
            this.GridColumnShare.OptionsColumn.AllowEdit = false;
            this.GridColumnShare.OptionsColumn.AllowFocus = false;
            this.GridColumnShare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnShare.OptionsFilter.AllowFilter = false;
            this.GridColumnShare.Tag = 6;
            this.GridColumnShare.Visible = true;
            this.GridColumnShare.VisibleIndex = 8;
            this.GridColumnShare.Width = 99;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionNavigation_small;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarButtonItemSave,
            this.BarButtonItemSaveAndClose,
            this.BarButtonItemRefresh});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemSaveAndClose, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // BarButtonItemRefresh
            // 
            this.BarButtonItemRefresh.Caption = "Refresh";
            this.BarButtonItemRefresh.Id = 2;
            this.BarButtonItemRefresh.ImageIndex = 0;
            this.BarButtonItemRefresh.Name = "BarButtonItemRefresh";
            this.BarButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRefresh_ItemClick);
            // 
            // BarButtonItemSave
            // 
            this.BarButtonItemSave.Caption = "Save";
            this.BarButtonItemSave.Id = 0;
            this.BarButtonItemSave.ImageIndex = 1;
            this.BarButtonItemSave.Name = "BarButtonItemSave";
            this.BarButtonItemSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSave_ItemClick);
            // 
            // BarButtonItemSaveAndClose
            // 
            this.BarButtonItemSaveAndClose.Caption = "Save and Close";
            this.BarButtonItemSaveAndClose.Id = 1;
            this.BarButtonItemSaveAndClose.ImageIndex = 2;
            this.BarButtonItemSaveAndClose.Name = "BarButtonItemSaveAndClose";
            this.BarButtonItemSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemSaveAndClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSaveAndClose_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(840, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 428);
            this.barDockControlBottom.Size = new System.Drawing.Size(840, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 397);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(840, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 397);
            // 
            // imageCollectionNavigation_small
            // 
            this.imageCollectionNavigation_small.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionNavigation_small.ImageStream")));
            this.imageCollectionNavigation_small.Images.SetKeyName(0, "refresh_enabled_16.png");
            this.imageCollectionNavigation_small.Images.SetKeyName(1, "save_file_enabled_16.png");
            this.imageCollectionNavigation_small.Images.SetKeyName(2, "save_and_close_enabled_16.png");
            // 
            // LookUpEditEntity
            // 
            this.LookUpEditEntity.Location = new System.Drawing.Point(43, 12);
            this.LookUpEditEntity.MenuManager = this.barManager1;
            this.LookUpEditEntity.Name = "LookUpEditEntity";
            this.LookUpEditEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpEditEntity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName.UserLocalizedLabel.Label", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LogicalName", "Logical Name")});
            this.LookUpEditEntity.Properties.DisplayMember = "DisplayName.UserLocalizedLabel.Label";
            this.LookUpEditEntity.Properties.NullText = "[Please select an Entity to modify the permissions]";
            this.LookUpEditEntity.Size = new System.Drawing.Size(274, 20);
            this.LookUpEditEntity.StyleController = this.layoutControl1;
            this.LookUpEditEntity.TabIndex = 0;
            this.LookUpEditEntity.EditValueChanged += new System.EventHandler(this.LookUpEditEntity_EditValueChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.GridControlPermissions);
            this.layoutControl1.Controls.Add(this.LookUpEditEntity);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 31);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(526, 230, 250, 350);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(840, 397);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(840, 397);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LookUpEditEntity;
            this.layoutControlItem1.CustomizationFormText = "Entity";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(309, 24);
            this.layoutControlItem1.Text = "Entity";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(28, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GridControlPermissions;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(820, 353);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(309, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(511, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // imageCollectionNavigation_large
            // 
            this.imageCollectionNavigation_large.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollectionNavigation_large.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionNavigation_large.ImageStream")));
            this.imageCollectionNavigation_large.Images.SetKeyName(0, "refresh_enabled_32.png");
            this.imageCollectionNavigation_large.Images.SetKeyName(1, "save_file_enabled_32.png");
            this.imageCollectionNavigation_large.Images.SetKeyName(2, "save_and_close_enabled_32.png");
            // 
            // imageListSecurity_large
            // 
            this.imageListSecurity_large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSecurity_large.ImageStream")));
            this.imageListSecurity_large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSecurity_large.Images.SetKeyName(0, "security_business_unit_24.png");
            this.imageListSecurity_large.Images.SetKeyName(1, "security_none_24.png");
            this.imageListSecurity_large.Images.SetKeyName(2, "security_organization_24.png");
            this.imageListSecurity_large.Images.SetKeyName(3, "security_parent_child_business_unit_24.png");
            this.imageListSecurity_large.Images.SetKeyName(4, "security_user_24.png");
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // frmEditEntityPermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 428);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditEntityPermissions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Permissions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditEntityPermissions_FormClosing);
            this.Load += new System.EventHandler(this.frmEditEntityPermissions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageComboBoxSecurityLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionNavigation_small)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditEntity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionNavigation_large)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
