/*
 * A dialog that views, creates or edits one plugin step, either registering it in CRM or only
 * recording it as configuration, depending on the registration mode. The load handler pulls
 * messages, message filters, entity metadata and users from the cache controller and fills the
 * editors from the step. Three filtered binding views keep message, primary entity and secondary
 * entity choices consistent through the filter records, and change handlers re-run the filters,
 * image rules, button state and suggested name. The register handler writes the editors back onto
 * the step, then creates or updates the plugin type, secure configuration, step and image in that
 * order.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Collections;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace WelveLio.Common.UI.Forms
{
    public partial class frmEditStep : XtraForm
    {
        #region Private Members

        /// <summary>
        /// Shared source of cached messages, filters, metadata and users; also handed to the
        /// filtering-attributes and matching-steps dialogs.
        /// </summary>
        private CacheController _cacheController;
        private ConnectionInfo _connectionInfo;
        /// <summary>
        /// Solution the step is added to after a create or update in CRM, when the helper judges it
        /// valid for that component type.
        /// </summary>
        private CrmSolution _currentSolution;
        /// <summary>
        /// Decides whether anything is written to CRM: only AllowRegisterInCrm issues create,
        /// update and delete calls, EditConfigOnly changes the objects alone, and Readonly disables
        /// the editors and the save button.
        /// </summary>
        private ePluginRegistrationMode _registrationMode = ePluginRegistrationMode.AllowRegisterInCrm;
        /// <summary>
        /// The step being edited; the register handler changes this same instance, so the caller
        /// sees the new values after OK.
        /// </summary>
        private SdkMessageProcessingStep _step;
        /// <summary>
        /// Every message from the cache; the message lookup shows it through
        /// _sdkMessagesBindingListView.
        /// </summary>
        private List<SdkMessage> _sdkMessages;
        /// <summary>
        /// Filter records pairing a message with a primary and secondary entity logical name; all
        /// three lookups are narrowed with them.
        /// </summary>
        private List<SdkMessageFilter> _sdkMessageFilters;
        private BindingListView<SdkMessage> _sdkMessagesBindingListView;
        private BindingListView<EntityMetadata> _primaryEntityMetadatas;
        private BindingListView<EntityMetadata> _secondaryEntityMetadatas;
        /// <summary>
        /// True when the step is not yet in its plugin type's step list; picks the button caption
        /// and window title on load.
        /// </summary>
        private bool _isNewStep;
        /// <summary>
        /// Messages the message lookup may show; null means no restriction, which is the case until
        /// an entity is chosen.
        /// </summary>
        private List<SdkMessage> _allowableSDKMessages;
        /// <summary>
        /// Primary entities allowed by the selected message; null shows every entity.
        /// </summary>
        private List<EntityMetadata> _allowablePrimaryEntityInfos;
        /// <summary>
        /// Secondary entities allowed by the selected message; null shows every entity.
        /// </summary>
        private List<EntityMetadata> _allowableSecondaryEntityInfos;
        /// <summary>
        /// Last name this form generated, compared with the name box to tell whether the user has
        /// typed their own name.
        /// </summary>
        private string _previousCalculatedStepName = string.Empty;
        /// <summary>
        /// Re-entrancy guard for the async message change handler, set across its await so a nested
        /// change is ignored.
        /// </summary>
        private bool _isUpdatingMessageValue = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the controls; the load handler needs the fields that the full constructor
        /// sets after chaining here.
        /// </summary>
        public frmEditStep()
        {
            InitializeComponent();
        }

        public frmEditStep(ConnectionInfo connectionInfo, CacheController cacheController, CrmSolution currentSolution, SdkMessageProcessingStep step, ePluginRegistrationMode registrationMode)
            : this()
        {
            _connectionInfo = connectionInfo;
            _cacheController = cacheController;
            _currentSolution = currentSolution;
            _step = step;
            _registrationMode = registrationMode;

            // A step already in its plugin type's list counts as existing, even when it is not yet
            // registered in CRM.
            _isNewStep = !step.PluginTypeObject.Steps.Contains(step);
        }

        #endregion

        /// <summary>
        /// Fills the form asynchronously behind a loading panel, then applies the step's values and
        /// the derived enable and name rules last.
        /// </summary>
        private async void frmEditStep_Load(object sender, EventArgs e)
        {
            // Update the buttons.
            this.ShowLoadingPanel("Loading...");

            // The branches are tried in order, so Readonly wins over a registered step and a
            // registered step wins over the config-only cases; a new unregistered step in
            // AllowRegisterInCrm mode gets the register captions.
            if (_registrationMode == ePluginRegistrationMode.Readonly)
            {
                // Stays disabled for Readonly; EnableDisableRegisterButton also refuses to enable
                // it in that mode.
                this.SimpleButtonRegister.Enabled = false;
                this.SimpleButtonRegister.Text = "Save";
                this.Text = "View Step";
            }
            else if (_step.IsRegistered)
            {
                this.SimpleButtonRegister.Text = "Update in CRM";
                this.Text = "Update Step in CRM";
            }
            else if (_isNewStep && _registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
            {
                this.SimpleButtonRegister.Text = "Register in CRM";
                this.Text = "Register Step in CRM";
            }
            else if (_isNewStep && _registrationMode == ePluginRegistrationMode.EditConfigOnly)
            {
                this.SimpleButtonRegister.Text = "Create Config";
                this.Text = "Create Step Config";
            }
            else if (!_isNewStep && _registrationMode == ePluginRegistrationMode.EditConfigOnly)
            {
                this.SimpleButtonRegister.Text = "Update Config";
                this.Text = "Update Step Config";
            }

            // Bind the Sdk Messages
            _sdkMessagesBindingListView = new BindingListView<SdkMessage>();

            // One service instance is used for every cache load below.
            var service = await _connectionInfo.CreateNewOrganizationServiceAsync();

            this.UpdateLoadingPanelCaption("Loading Sdk Messages...");
            // Messages and filters are loaded before the lookups get their data sources so the
            // filter handlers have data to check against.
            _sdkMessages = await _cacheController.LoadSdkMessagesAsync(service, true);

            this.UpdateLoadingPanelCaption("Loading Sdk Message Filters...");
            _sdkMessageFilters = await _cacheController.LoadSdkMessageFiltersAsync(service, true);

            // The view gets its filter handler here; with no allowable list set yet, no message is
            // hidden.
            _sdkMessagesBindingListView.AddRange(_sdkMessages);
            _sdkMessagesBindingListView.FilterItem += SDKMessages_FilterItem;

            // Bind the entities.
            var metadatas = await _cacheController.LoadLiteMetadatasAsync(service);
            // Sorting the shared list once gives both entity lookups the same display-name order.
            metadatas = metadatas.OrderBy((EntityTemp) => EntityTemp.GetControlDisplayName()).ToList();

            _primaryEntityMetadatas = new BindingListView<EntityMetadata>();
            _primaryEntityMetadatas.AddRange(metadatas);
            _primaryEntityMetadatas.FilterItem += PrimaryEntityMetadatas_FilterItem;

            // Binding for the Secondary Looup
            _secondaryEntityMetadatas = new BindingListView<EntityMetadata>();
            // Both entity views start from the same sorted list, but each has its own filter
            // handler and allowable list.
            _secondaryEntityMetadatas.AddRange(metadatas);
            _secondaryEntityMetadatas.FilterItem += SecondaryEntityMetadatas_FilterItem;

            // Data sources are set before any EditValue below, so the assigned objects exist in
            // the lists.
            this.LookUpEditMessage.Properties.DataSource = _sdkMessagesBindingListView;
            this.LookUpEditEntity.Properties.DataSource = _primaryEntityMetadatas;
            this.LookUpEditSecondaryEntity.Properties.DataSource = _secondaryEntityMetadatas;

            // Bind the users.
            this.UpdateLoadingPanelCaption("Loading Users...");
            var users = await _cacheController.LoadUsersAsync(service);
            // The list is copied first so the placeholder inserted next does not end up in the
            // cache controller's list.
            users = new List<User>(users);

            // Placeholder entry at the top that is selected by default; the register handler only
            // impersonates a selected user whose Id is not Guid.Empty.
            var user = new User();
            user.Attributes["fullname"] = "Executing User";

            users.Insert(0, user);

            this.LookUpEditExecutingUser.Properties.DataSource = users;
            // Selected until an impersonating user of the step replaces it below.
            this.LookUpEditExecutingUser.EditValue = user;

            // Execution Pipeline and Mode.
            this.RadioGroupExecutingPipeline.Properties.SetEnumValues<SdkMessageProcessingStep.eStage>(new List<SdkMessageProcessingStep.eStage> { SdkMessageProcessingStep.eStage.PreValidation, SdkMessageProcessingStep.eStage.PreOperation, SdkMessageProcessingStep.eStage.PostOperation });
            // Defaults for a step with no stage; the step's own stage replaces this further down.
            this.RadioGroupExecutingPipeline.EditValue = SdkMessageProcessingStep.eStage.PostOperation;

            this.RadioGroupExecutionMode.Properties.SetEnumValues<SdkMessageProcessingStep.eMode>(new List<SdkMessageProcessingStep.eMode> { SdkMessageProcessingStep.eMode.Synchronous, SdkMessageProcessingStep.eMode.Asynchronous });
            // Asynchronous by default; replaced by the step's mode further down.
            this.RadioGroupExecutionMode.EditValue = SdkMessageProcessingStep.eMode.Asynchronous;

            // Set the existing values.
            this.TextEditStepName.Text = _step.Name;
            // Matches the step's message reference by Id; with no message the lookup is null.
            // Setting it runs the message change handler, which narrows the entity lookups and
            // clears filtering attributes.
            this.LookUpEditMessage.EditValue = _sdkMessages.Where(m => m.SdkMessageId == _step.SDKMessage?.Id).FirstOrDefault();

            // Set the Entity Metadata
            if (_step.SdkMessageFilter != null)
            {
                // The step holds only a reference, so the full filter record is looked up by Id to
                // get the entity logical names.
                var messageFilter = _sdkMessageFilters.Where(f => f.Id == _step.SdkMessageFilter.Id).FirstOrDefault();

                // The entity is set after the message so its change handler narrows the message
                // list to this entity; it also clears the filtering attributes, which is why they
                // are assigned further down.
                this.LookUpEditEntity.EditValue = metadatas.Where(metadata => metadata.LogicalName == messageFilter.PrimaryObjectTypeCode).FirstOrDefault();
                // A secondary type code of empty or "none" leaves the secondary lookup unset.
                if (!string.IsNullOrEmpty(messageFilter.SecondaryObjectTypeCode) && messageFilter.SecondaryObjectTypeCode != "none")
                {
                    this.LookUpEditSecondaryEntity.EditValue = metadatas.Where(metadata => metadata.LogicalName == messageFilter.SecondaryObjectTypeCode).FirstOrDefault();
                }
            }

            if (_step.ImpersonatingUser != null)
            {
                // Matches by Id in the copied list; when no user matches, the lookup is left
                // empty.
                this.LookUpEditExecutingUser.EditValue = users.Where(u => u.Id == _step.ImpersonatingUser.Id).FirstOrDefault();
            }

            this.SpinEditExecutingOrder.EditValue = _step.ExecutionOrder;

            // Only sets checks, never clears them, so the designer's default check on the Server
            // item is kept in each case.
            switch (_step.Deployment)
            {
                case SdkMessageProcessingStep.eSupportedDeployment.Both:
                    // Item 0 is Server and item 1 is Offline, in the designer's order.
                    this.CheckedComboBoxEditDeployment.Properties.Items[0].CheckState = CheckState.Checked;
                    this.CheckedComboBoxEditDeployment.Properties.Items[1].CheckState = CheckState.Checked;
                    break;
                case SdkMessageProcessingStep.eSupportedDeployment.ServerOnly:
                    this.CheckedComboBoxEditDeployment.Properties.Items[0].CheckState = CheckState.Checked;
                    break;
                case SdkMessageProcessingStep.eSupportedDeployment.MicrosoftDynamicsCRMClientForOutlookOnly:
                    this.CheckedComboBoxEditDeployment.Properties.Items[1].CheckState = CheckState.Checked;
                    break;
            }

            // Overwrites the defaults set above with the step's stage and mode.
            this.RadioGroupExecutingPipeline.EditValue = _step.ExecutionStage;
            this.RadioGroupExecutionMode.EditValue = _step.ExecutionMode;

            // A null setting on the step shows as unchecked.
            this.CheckEditDeleteAsyncOperation.Checked = _step.AsynchronousAutomaticDelete.GetValueOrDefault();

            this.MemoEditDescription.Text = _step.Description;
            this.MemoEditUnsecureInformation.Text = _step.Configuration;
            this.MemoEditSecureInformation.Text = _step.SecureConfigurationObject?.SecureConfiguration;
            // Assigned after message and entity are set, since both change handlers clear this
            // editor; the next call hides it again unless the message is Update.
            this.ButtonEditFilteringAttributes.EditValue = _step.FilteringAttributes;
            this.UpdateFilteringAttributesVisibility();

            // The images tab is only for creating a new image, and the register handler only adds
            // one when the step has none, so it is hidden once images exist.
            if (_step.Images.Any())
            {
                this.LayoutControlGroupImages.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Detect any changes in the execution mode and enable the availability of delete async operations if this is disabled.
            OnExecutionModeChanged();

            // The loading panel is hidden before the name is computed; the name step needs no
            // service call.
            this.HideLoadingPanel();

            // Update the step name.
            UpdateStepName();

            // Disables every editor at once; the cancel button lives outside layoutControl1 and
            // stays usable.
            if (_registrationMode == ePluginRegistrationMode.Readonly)
            {
                this.layoutControl1.Enabled = false;
            }
        }

        /// <summary>
        /// Detaches filter handlers from the binding views when the dialog closes.
        /// </summary>
        private void frmEditStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            _sdkMessagesBindingListView.FilterItem -= SDKMessages_FilterItem;
            _primaryEntityMetadatas.FilterItem -= PrimaryEntityMetadatas_FilterItem;
        }

        /// <summary>
        /// Hides a message only when an allowable list exists and does not contain it; a null list
        /// lets every message through.
        /// </summary>
        private void SDKMessages_FilterItem(object sender, BindingListView<SdkMessage>.FilterItemEventArgs<SdkMessage> e)
        {
            if (_allowableSDKMessages != null)
            {
                if (!_allowableSDKMessages.Contains(e.Item))
                {
                    e.ShouldFilter = true;
                }
            }
        }

        /// <summary>
        /// Same rule as the message filter, driven by the primary entities that the selected
        /// message allows.
        /// </summary>
        private void PrimaryEntityMetadatas_FilterItem(object sender, BindingListView<EntityMetadata>.FilterItemEventArgs<EntityMetadata> e)
        {
            if (_allowablePrimaryEntityInfos != null)
            {
                if (!_allowablePrimaryEntityInfos.Contains(e.Item))
                {
                    e.ShouldFilter = true;
                }
            }
        }

        /// <summary>
        /// Same rule, driven by the secondary entities that the selected message allows.
        /// </summary>
        private void SecondaryEntityMetadatas_FilterItem(object sender, BindingListView<EntityMetadata>.FilterItemEventArgs<EntityMetadata> e)
        {
            if (_allowableSecondaryEntityInfos != null)
            {
                if (!_allowableSecondaryEntityInfos.Contains(e.Item))
                {
                    e.ShouldFilter = true;
                }
            }
        }

        /// <summary>
        /// Null when nothing is chosen or the value is not a message.
        /// </summary>
        private SdkMessage SelectedMessage
        {
            get { return this.LookUpEditMessage.EditValue as SdkMessage; }
        }

        private EntityMetadata SelectedEntity
        {
            get { return this.LookUpEditEntity.EditValue as EntityMetadata; }
        }

        private EntityMetadata SelectedSecondaryEntity
        {
            get { return this.LookUpEditSecondaryEntity.EditValue as EntityMetadata; }
        }

        /// <summary>
        /// Applies image rules: without an entity both image boxes are unchecked and the tab is
        /// disabled; with one, each box is enabled only when its rule passes.
        /// </summary>
        private void EnableDisableImages()
        {
            if (this.SelectedEntity != null)
            {
                this.LayoutControlGroupImages.Enabled = true;

                // No pre-image for Create, compared case-insensitively; e.g. "Create" or "create"
                // disables it, "Update" enables it.
                var isPreImageEnabled = this.SelectedMessage != null && this.SelectedMessage.Name.ToLower() != "create";
                // Post-images only for the PostOperation stage or its deprecated form; e.g. with
                // PreOperation selected the box is cleared and disabled.
                var isPostImageEnabled = this.SelectedMessage != null && ((SdkMessageProcessingStep.eStage)this.RadioGroupExecutingPipeline.EditValue == SdkMessageProcessingStep.eStage.PostOperationDeprecated || (SdkMessageProcessingStep.eStage)this.RadioGroupExecutingPipeline.EditValue == SdkMessageProcessingStep.eStage.PostOperation);

                if (!isPreImageEnabled)
                {
                    // Unchecked before disabling so a disabled box never carries a checked value
                    // into the register handler; the check change also updates the name and alias
                    // editors.
                    this.CheckEditPreImage.Checked = false;
                    this.CheckEditPreImage.Enabled = false;
                }
                else
                {
                    CheckEditPreImage.Enabled = true;
                }

                if (!isPostImageEnabled)
                {
                    this.CheckEditPostImage.Checked = false;
                    this.CheckEditPostImage.Enabled = false;
                }
                else
                {
                    this.CheckEditPostImage.Enabled = true;
                }
            }
            else
            {
                // Clearing both boxes also disables the name and alias editors through the check
                // change handler.
                this.CheckEditPreImage.Checked = false;
                this.CheckEditPostImage.Checked = false;
                this.LayoutControlGroupImages.Enabled = false;
            }
        }

        /// <summary>
        /// The save button needs a mode other than Readonly, a selected message and at least one
        /// checked deployment item.
        /// </summary>
        private void EnableDisableRegisterButton()
        {
            var deploymentSelected = false;

            // Stops at the first checked item; e.g. only Offline checked is enough.
            foreach (CheckedListBoxItem item in this.CheckedComboBoxEditDeployment.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    deploymentSelected = true;
                    break;
                }
            }

            this.SimpleButtonRegister.Enabled = _registrationMode != ePluginRegistrationMode.Readonly && (this.SelectedMessage != null && deploymentSelected);
        }

        /// <summary>
        /// Writes the editors onto the step and, in AllowRegisterInCrm mode, pushes each record to
        /// CRM in turn. On success the dialog closes with OK; on failure it stays open, and nothing
        /// done before the failure is undone.
        /// </summary>
        private async void SimpleButtonRegister_Click(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Processing...");

            try
            {
                var service = await _connectionInfo.CreateNewOrganizationServiceAsync();

                // Register the plugin type if required.
                if (!_step.PluginTypeObject.IsRegistered && _registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                {
                    // The plugin type must exist in CRM before the step can reference it.
                    await _step.PluginTypeObject.CreateAsync(service);

                    (await service.RetrieveAsync(_step.PluginTypeObject, new ColumnSet(true))).CopyTo(_step.PluginTypeObject, true);

                    // Set after the retrieve copy so the copy does not overwrite these two flags.
                    _step.PluginTypeObject.IsRegistered = true;
                    _step.PluginTypeObject.IsAvailableInRegisteredAssembly = true;
                }
                else if (!_step.PluginTypeObject.IsRegistered)
                {
                    // In config-only modes an unregistered plugin type is only marked as having
                    // supplied configuration.
                    _step.PluginTypeObject.ConfigurationIsSupplied = true;
                }

                _step.Name = this.TextEditStepName.Text;
                // Set after the plugin type may have been created, so the reference carries its
                // Id.
                _step.Plug_InType = (_step.PluginTypeObject as Entity).ToEntityReference();

                _step.ExecutionMode = (SdkMessageProcessingStep.eMode)this.RadioGroupExecutionMode.EditValue;
                // The spin editor is limited to whole numbers from 1 to 1000, so the text parses
                // as an int.
                _step.ExecutionOrder = int.Parse(this.SpinEditExecutingOrder.EditValue.ToString());
                _step.SDKMessage = (this.LookUpEditMessage.EditValue as SdkMessage);

                // Find the SdkMessageFilter
                if (this.SelectedSecondaryEntity != null)
                {
                    // With a secondary entity the filter must match message, primary and secondary
                    // names; the filters are reloaded from the cache for this case. No match gives
                    // null, which leaves the step with no filter.
                    var filterTypes = (await _cacheController.LoadSdkMessageFiltersAsync(service, true)).Where(f => f.PrimaryObjectTypeCode == this.SelectedEntity.LogicalName && f.SDKMessageID.Id == this.SelectedMessage.Id
                        && f.SecondaryObjectTypeCode == this.SelectedSecondaryEntity.LogicalName).FirstOrDefault();
                    _step.SdkMessageFilterObject = filterTypes;
                }
                else if (this.SelectedEntity != null)
                {
                    // Only message and primary entity are matched here; the first matching filter
                    // is taken, whatever its secondary type.
                    var filterTypes = _sdkMessageFilters.Where(filter => filter.PrimaryObjectTypeCode == this.SelectedEntity.LogicalName && filter.SDKMessageID.Id == this.SelectedMessage.Id).FirstOrDefault();
                    _step.SdkMessageFilterObject = filterTypes;
                }
                else
                {
                    // No entity means the step is not tied to any filter.
                    _step.SdkMessageFilterObject = null;
                }

                // set the Impersonating User
                if (this.LookUpEditExecutingUser.EditValue != null && ((User)this.LookUpEditExecutingUser.EditValue).Id != Guid.Empty)
                {
                    // Only a real user with an Id is kept; the placeholder has none, so it clears
                    // impersonation.
                    _step.ImpersonatingUser = (User)this.LookUpEditExecutingUser.EditValue;
                }
                else
                {
                    _step.ImpersonatingUser = null;
                }

                _step.ExecutionStage = (SdkMessageProcessingStep.eStage)this.RadioGroupExecutingPipeline.EditValue;

                // Work out what is selected for deployment.
                var deployment = SdkMessageProcessingStep.eSupportedDeployment.ServerOnly;
                // Both items checked gives Both, only Offline gives the Outlook-only value, and
                // anything else, such as only Server, keeps ServerOnly.
                if (this.CheckedComboBoxEditDeployment.Properties.Items[0].CheckState == CheckState.Checked && this.CheckedComboBoxEditDeployment.Properties.Items[1].CheckState == CheckState.Checked)
                {
                    deployment = SdkMessageProcessingStep.eSupportedDeployment.Both;
                }
                else if (this.CheckedComboBoxEditDeployment.Properties.Items[1].CheckState == CheckState.Checked)
                {
                    deployment = SdkMessageProcessingStep.eSupportedDeployment.MicrosoftDynamicsCRMClientForOutlookOnly;
                }

                _step.Deployment = deployment;
                _step.AsynchronousAutomaticDelete = this.CheckEditDeleteAsyncOperation.Checked;
                _step.Description = this.MemoEditDescription.Text;

                _step.Configuration = this.MemoEditUnsecureInformation.Text;

                // A null or empty editor is stored as an empty string.
                if (string.IsNullOrEmpty(this.ButtonEditFilteringAttributes.EditValue as string))
                {
                    _step.FilteringAttributes = string.Empty;
                }
                else
                {
                    _step.FilteringAttributes = this.ButtonEditFilteringAttributes.EditValue as string;
                }

                // Filled only when the memo was emptied for a step that has a secure
                // configuration; deletion waits until the step is saved without it.
                SdkMessageProcessingStepSecureConfiguration secureConfigToDelete = null;

                // Three cases follow: text with no record creates one, text with a record updates
                // it, and empty text with a record unlinks it for later deletion.
                if (!string.IsNullOrEmpty(this.MemoEditSecureInformation.Text) && _step.SecureConfigurationObject == null)
                {
                    this.UpdateLoadingPanelCaption("Creating a new 'Secure Configuration' record...");

                    // Create a new secure configuration
                    var secureConfig = new SdkMessageProcessingStepSecureConfiguration()
                    {
                        SecureConfiguration = this.MemoEditSecureInformation.Text
                    };

                    // In config-only modes the record is built and linked but never sent to CRM.
                    if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                    {
                        await secureConfig.CreateAsync(service);
                        secureConfig.IsRegistered = true;
                    }

                    _step.SecureConfigurationObject = secureConfig;
                    // Both the object and the step's reference point at the new record, so the
                    // step save links it.
                    _step.SDKMessageProcessingStepSecureConfiguration = secureConfig;
                }
                else if (!string.IsNullOrEmpty(this.MemoEditSecureInformation.Text) && _step.SecureConfigurationObject != null)
                {
                    this.UpdateLoadingPanelCaption("Updating the 'Secure Configuration'...");

                    // Update the secure configuration
                    _step.SecureConfigurationObject.SecureConfiguration = this.MemoEditSecureInformation.Text;

                    if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                    {
                        await _step.SecureConfigurationObject.UpdateAsync(service);
                    }
                }
                else if (string.IsNullOrEmpty(this.MemoEditSecureInformation.Text) && _step.SecureConfigurationObject != null)
                {
                    secureConfigToDelete = _step.SecureConfigurationObject;
                    // Both links are cleared, so the following step save no longer refers to the
                    // record.
                    _step.SDKMessageProcessingStepSecureConfiguration = null;
                    _step.SecureConfigurationObject = null;
                }

                if (!_step.IsRegistered)
                {
                    this.UpdateLoadingPanelCaption("Registering the step...");

                    if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                    {
                        // The step is created after the plugin type and secure configuration,
                        // since it refers to both.
                        await _step.CreateAsync(service);

                        // Solution membership is checked only after the create, because it needs
                        // the new step's Id.
                        if (await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.SdkMessageProcessingStep, _step.Id, _currentSolution))
                        {
                            this.UpdateLoadingPanelCaption($"Adding the step to the solution: {_currentSolution.Name}...");
                            await ObjectHelper.AddToSolutionAsync(service, _currentSolution.UniqueName, (int)SolutionComponent.eComponentType.SdkMessageProcessingStep, _step.Id);
                        }

                        _step.IsRegistered = true;
                    }

                    // Set in every mode, so a config-only step shows as enabled and joins the
                    // plugin type's list as well.
                    _step.StatusReason = SdkMessageProcessingStep.eStatusReason.Enabled;
                    _step.PluginTypeObject.AddStep(_step);

                    // Set by indexer on the step's own attributes.
                    _step["customizationlevel"] = 1;
                }
                else
                {
                    // An existing step in config-only mode is changed only in memory.
                    if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                    {
                        // Then update the step.
                        this.UpdateLoadingPanelCaption("Updating the step...");
                        await _step.UpdateAsync(service);

                        if (await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.SdkMessageProcessingStep, _step.Id, _currentSolution))
                        {
                            this.UpdateLoadingPanelCaption($"Adding the step to the solution: {_currentSolution.Name}...");
                            await ObjectHelper.AddToSolutionAsync(service, _currentSolution.UniqueName, (int)SolutionComponent.eComponentType.SdkMessageProcessingStep, _step.Id);
                        }
                    }
                }

                // Only steps registered in CRM can be re-read; config-only steps keep their local
                // values.
                if (_step.IsRegistered)
                {
                    // This is an extra step to ensure consistency with CRM.
                    // Because CRM does not modify the following properties when they are not set (or have been removed),
                    // re-retrieve them back.
                    (await service.RetrieveAsync(_step, new ColumnSet(true))).CopyTo(_step, false);
                }

                // Alternatively delete the secure configuration if needed.
                if (secureConfigToDelete != null)
                {
                    // Runs after the step save, so the step no longer references the record when
                    // it is deleted.
                    this.UpdateLoadingPanelCaption("Deleting the 'Secure Configuration'...");

                    if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                    {
                        await secureConfigToDelete.DeleteAsync(service);
                    }
                }

                // Images are only added when the step had none, matching the hidden images tab on
                // load.
                var imageAlreadyExists = _step.Images.Any();
                if (!imageAlreadyExists)
                {
                    if (CheckEditPreImage.Checked || CheckEditPostImage.Checked)
                    {
                        // The message property name depends on both message and entity, so an
                        // image is only created when both are chosen.
                        if (this.SelectedEntity != null && this.SelectedMessage != null)
                        {
                            var messagePropertyName = PluginHelper.GetMessagePropertyName(this.SelectedMessage, this.SelectedEntity);

                            // The default is always replaced by one of the branches, since at
                            // least one box is checked to reach here; e.g. only Post-Image checked
                            // gives PostImage.
                            var imageType = SdkMessageProcessingStepImage.eImageType.PreAndPostImage;
                            if (this.CheckEditPreImage.Checked && this.CheckEditPostImage.Checked)
                            {
                                imageType = SdkMessageProcessingStepImage.eImageType.PreAndPostImage;
                            }
                            else if (this.CheckEditPreImage.Checked)
                            {
                                imageType = SdkMessageProcessingStepImage.eImageType.PreImage;
                            }
                            else if (this.CheckEditPostImage.Checked)
                            {
                                imageType = SdkMessageProcessingStepImage.eImageType.PostImage;
                            }

                            // Add the image
                            var image = new SdkMessageProcessingStepImage()
                            {
                                Name = this.TextEditImageName.Text,
                                SDKMessageProcessingStep = _step,
                                ImageType = imageType,
                                MessagePropertyName = messagePropertyName,
                                EntityAlias = this.TextEditImageEntityAlias.Text,
                                StepObject = _step
                            };

                            // The same single image record covers pre, post or both, depending on
                            // imageType.
                            this.UpdateLoadingPanelCaption("Creating the image/s...");

                            if (_registrationMode == ePluginRegistrationMode.AllowRegisterInCrm)
                            {
                                // Created after the step so the image's step reference has an Id,
                                // then re-read so its server values are copied on.
                                await image.CreateAsync(service);
                                image.IsRegistered = true;

                                (await service.RetrieveAsync(image, new ColumnSet(true))).CopyTo(image, false);
                            }

                            // Added to the step in every mode, so the caller sees the image even
                            // without CRM.
                            _step.AddImage(image);
                        }
                    }
                }

                // OK is set only after every step above succeeded.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure ends here: it is logged, shown, and the dialog stays open with its
                // values for another try.
                AssemblyLogger.LogException(ex, LogSeverity.Critical);
                XtraMessageBox.Show($"There was an error processing the step: { ex.Message }", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and failure, so the panel never stays up.
                this.HideLoadingPanel();
            }
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The name and alias fields are editable only while at least one image box is checked.
        /// </summary>
        private void CheckEditImage_CheckedChanged(object sender, EventArgs e)
        {
            // Make the Name and Alias readonly if neither pre or post image is checked.
            this.TextEditImageName.Enabled = CheckEditPreImage.Checked || CheckEditPostImage.Checked;
            this.TextEditImageEntityAlias.Enabled = CheckEditPreImage.Checked || CheckEditPostImage.Checked;
        }

        /// <summary>
        /// Post-image availability depends on the stage, so the image rules are re-run.
        /// </summary>
        private void RadioGroupExecutingPipeline_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableImages();
        }

        /// <summary>
        /// A change in deployment checks may enable or disable the save button.
        /// </summary>
        private void CheckedComboBoxEditDeployment_EditValueChanged(object sender, EventArgs e)
        {
            EnableDisableRegisterButton();

            // Configuration only supported in Server Deployment.
            this.MemoEditSecureInformation.Enabled = this.CheckedComboBoxEditDeployment.Properties.Items[0].CheckState == CheckState.Checked && this.CheckedComboBoxEditDeployment.Properties.Items[1].CheckState == CheckState.Unchecked;
        }

        /// <summary>
        /// Narrows both entity lookups to the entities the chosen message allows, then refreshes
        /// the save button, image rules and suggested name.
        /// </summary>
        private async void LookUpEditMessage_EditValueChanged(object sender, EventArgs e)
        {
            // The flag stays set across the await below, so a change made during it is ignored.
            if (_isUpdatingMessageValue)
            {
                return;
            }

            _isUpdatingMessageValue = true;
            this.Cursor = Cursors.WaitCursor;

            // Shows the filtering attributes only for Update and clears them otherwise.
            this.UpdateFilteringAttributesVisibility();

            // Filter the entities based on the selected message.
            if (this.SelectedMessage == null)
            {
                // Clearing the filters with no message lets every entity show again.
                _primaryEntityMetadatas.ClearFilter();
                _secondaryEntityMetadatas.ClearFilter();
                _allowablePrimaryEntityInfos = null;

                // With no message the secondary entity has no meaning, so it is cleared and
                // locked.
                this.LookUpEditSecondaryEntity.EditValue = null;
                this.LookUpEditSecondaryEntity.Enabled = false;
            }
            else
            {
                // Get the metadata
                var metadatas = await _cacheController.LoadLiteMetadatasAsync(null);

                // Rebind all of the supported values.
                var AllowablePrimaryEntityNameStrings = _sdkMessageFilters.Where(MessageFilterTemp => this.SelectedMessage.Id == MessageFilterTemp.SDKMessageID.Id).Select(MessageFilterTemp => MessageFilterTemp.PrimaryObjectTypeCode).ToList();
                // Metadata with no matching filter is left out, so the list holds only entities
                // present in both sources.
                _allowablePrimaryEntityInfos = metadatas.Where(EntityMetaTemp => AllowablePrimaryEntityNameStrings.Contains(EntityMetaTemp.LogicalName)).ToList();

                // Rebind all of the supported values for the secondary entity info type
                var AllowableSecondaryEntityNameStrings = _sdkMessageFilters.Where(MessageFilterTemp => this.SelectedMessage.Id == MessageFilterTemp.SDKMessageID.Id).Select(MessageFilterTemp => MessageFilterTemp.SecondaryObjectTypeCode).ToList();
                _allowableSecondaryEntityInfos = metadatas.Where(EntityMetaTemp => AllowableSecondaryEntityNameStrings.Contains(EntityMetaTemp.LogicalName)).ToList();
                // The secondary lookup is usable only when at least one secondary entity matched.
                if (_allowableSecondaryEntityInfos.Count > 0)
                {
                    this.LookUpEditSecondaryEntity.Enabled = true;
                }
                else
                {
                    this.LookUpEditSecondaryEntity.EditValue = null;
                    this.LookUpEditSecondaryEntity.Enabled = false;
                }
            }

            // Applies the allowable lists set above to both views at once.
            _primaryEntityMetadatas.FilterItems();
            _secondaryEntityMetadatas.FilterItems();

            // Enable/Disable Register Button.
            EnableDisableRegisterButton();

            // Enable/Disable Images.
            EnableDisableImages();

            // The flag is cleared before renaming, so later message changes are handled again.
            this.Cursor = Cursors.Default;
            _isUpdatingMessageValue = false;

            UpdateStepName();
        }

        /// <summary>
        /// Only the Update message shows filtering attributes, compared case-sensitively; for any
        /// other or no message the value is cleared as well as hidden.
        /// </summary>
        private void UpdateFilteringAttributesVisibility()
        {
            if (this.SelectedMessage == null || this.SelectedMessage.Name != "Update")
            {
                this.ButtonEditFilteringAttributes.EditValue = default(string);
                LayoutControlItemFilteringAttributes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.LayoutControlItemFilteringAttributes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Narrows the message list to messages with a filter whose primary type is the chosen
        /// entity, then refreshes images, filtering attributes and the suggested name.
        /// </summary>
        private void LookUpEditEntity_EditValueChanged(object sender, EventArgs e)
        {
            // Filter the messages based on the selected entity.
            if (this.SelectedEntity == null)
            {
                _sdkMessagesBindingListView.ClearFilter();
                // A null list makes the message filter let every message through.
                _allowableSDKMessages = null;
            }
            else
            {
                // Message Ids come from filters naming this entity as primary; e.g. choosing
                // account keeps only messages that have an account filter.
                var allowableSDKMessageIds = _sdkMessageFilters.Where(MessageFilterTemp => this.SelectedEntity.LogicalName == MessageFilterTemp.PrimaryObjectTypeCode).Select(MessageFilterTemp => MessageFilterTemp.SDKMessageID.Id).ToList();
                _allowableSDKMessages = _sdkMessages.Where(MessageTemp => allowableSDKMessageIds.Contains(MessageTemp.Id)).ToList();
            }

            // Re-runs the message filter with the new allowable list.
            _sdkMessagesBindingListView.FilterItems();

            EnableDisableImages();

            // Clear out the filtering attributes.
            this.ButtonEditFilteringAttributes.EditValue = default(string);
            UpdateFilteringAttributesVisibility();

            UpdateStepName();
        }

        /// <summary>
        /// Shared by the three lookups with a Delete button; clearing the value runs that lookup's
        /// change handler, if it has one.
        /// </summary>
        private void LookUpEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }

        private void RadioGroupExecutionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnExecutionModeChanged();
        }

        #region Support methods

        /// <summary>
        /// The delete-on-success option applies to asynchronous steps only, so for any other mode,
        /// or no mode, it is unchecked and disabled.
        /// </summary>
        private void OnExecutionModeChanged()
        {
            if (this.RadioGroupExecutionMode.EditValue != null && (SdkMessageProcessingStep.eMode)this.RadioGroupExecutionMode.EditValue == SdkMessageProcessingStep.eMode.Asynchronous)
            {
                // Enable the 'Delete if successful for async operations only'
                this.CheckEditDeleteAsyncOperation.Enabled = true;
            }
            else
            {
                // Disable and check
                this.CheckEditDeleteAsyncOperation.Checked = false;
                this.CheckEditDeleteAsyncOperation.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Opens the attribute picker for the chosen entity and stores its result; cancelling the
        /// picker keeps the current value.
        /// </summary>
        private void ButtonEditFilteringAttributes_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Display the filtering editor.
            if (this.LookUpEditEntity.EditValue == null)
            {
                // The picker needs an entity logical name, so it is not opened without one.
                XtraMessageBox.Show("Please select an entity first.", "Select Entity", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var frm = new frmFilteringAttributes(_cacheController, this.ButtonEditFilteringAttributes.EditValue as string, ((EntityMetadata)this.LookUpEditEntity.EditValue).LogicalName);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Update the display.
                if (string.IsNullOrEmpty(frm.FilteringAttributes))
                {
                    // Null rather than empty shows the "All Attributes" prompt; the register
                    // handler saves either as an empty string.
                    this.ButtonEditFilteringAttributes.EditValue = null;
                }
                else
                {
                    this.ButtonEditFilteringAttributes.EditValue = frm.FilteringAttributes;
                }
            }
        }

        /// <summary>
        /// Opens a non-modal window listing steps for the current message and entities; any of the
        /// three may be null.
        /// </summary>
        private void labelControl1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // Display a form with the matching Step/s
            var message = this.LookUpEditMessage.EditValue as SdkMessage;

            var frm = new frmMatchingPluginSteps(_cacheController, _connectionInfo, message, this.LookUpEditEntity.EditValue as EntityMetadata, this.LookUpEditSecondaryEntity.EditValue as EntityMetadata);
            frm.Show();
        }

        #region Step Name

        /// <summary>
        /// Replaces the name only while it is blank or still equals the last generated name, so a
        /// name the user typed is kept.
        /// </summary>
        private void UpdateStepName()
        {
            var stepName = this.TextEditStepName.Text;
            // E.g. after generating "Update - Account", editing the box to "My step" stops
            // updates; clearing it brings generation back.
            if (stepName == _previousCalculatedStepName || string.IsNullOrWhiteSpace(stepName))
            {
                // The user hasn't populated their own name or changed it themselves carry on.
                _previousCalculatedStepName = GetCalucatedStepName();
                // The generated name is stored first so the next call can recognise it.
                this.TextEditStepName.Text = _previousCalculatedStepName;
            }
        }

        /// <summary>
        /// Joins message name, entity display name and stage display name with " - ", skipping
        /// blank parts; e.g. Create with Contact and no stage gives "Create - Contact".
        /// </summary>
        private string GetCalucatedStepName()
        {
            var nameParts = new List<string>();

            var message = this.LookUpEditMessage.EditValue as SdkMessage;
            if (!string.IsNullOrWhiteSpace(message?.Name))
            {
                nameParts.Add(message.Name);
            }

            var entityName = (this.LookUpEditEntity.EditValue as EntityMetadata)?.GetControlDisplayName();
            if (!string.IsNullOrWhiteSpace(entityName))
            {
                nameParts.Add(entityName);
            }

            // A null stage value gives a null name here and the part is skipped.
            var stage = ((SdkMessageProcessingStep.eStage?)this.RadioGroupExecutingPipeline.EditValue)?.GetDisplayName();
            if (!string.IsNullOrWhiteSpace(stage))
            {
                nameParts.Add(stage);
            }

            // With nothing chosen the result is an empty string, which UpdateStepName writes into
            // the box.
            return string.Join(" - ", nameParts.ToArray());
        }

        /// <summary>
        /// Every stage change, including the assignments made on load, refreshes the suggested
        /// name.
        /// </summary>
        private void RadioGroupExecutingPipeline_EditValueChanged(object sender, EventArgs e)
        {
            UpdateStepName();
        }

        #endregion
    }
}
