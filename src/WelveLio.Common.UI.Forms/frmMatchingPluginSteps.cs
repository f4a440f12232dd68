/*
 * Loads the plug-in processing steps registered for an SDK message, optionally narrowed to one
 * message filter, and shows them in a read-only grid. One constructor takes entity metadata, and
 * the filter is then found by entity logical names and message id. The other takes a filter
 * reference, which is matched by id. The Load handler picks a query, keeps only the stages in
 * _validStages, sorts the steps and binds them. The unbound first column then numbers each row by
 * its position in that sorted list. Load needs _connectionInfo and _cacheController, which only
 * the parameterised constructors set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelveLio.Common.UI.Forms
{
    public partial class frmMatchingPluginSteps : XtraForm
    {
        #region Private Members
        private ConnectionInfo _connectionInfo;
        private CacheController _cacheController;
        private EntityReference _sdkMessageFilterRef;
        private EntityMetadata _primaryEntityMeta;
        private EntityMetadata _secondaryEntityMeta;
        private EntityReference _sdkMessage;
        private bool _sdkMessageFilterSupplied;
        /// <summary>
        /// Sorted list bound to the grid; the row-number column looks up each step's position here,
        /// so it must stay the instance used as DataSource.
        /// </summary>
        private List<SdkMessageProcessingStep> _pluginSteps;
        #endregion

        #region Private Fields
        /// <summary>
        /// Every query in Load keeps only steps whose stage is one of these three.
        /// </summary>
        private List<SdkMessageProcessingStep.eStage> _validStages = new List<SdkMessageProcessingStep.eStage>()
                                                                    {
                                                                        SdkMessageProcessingStep.eStage.PreValidation,
                                                                        SdkMessageProcessingStep.eStage.PreOperation,
                                                                        SdkMessageProcessingStep.eStage.PostOperation
                                                                    };
        #endregion

        #region Constructors
        public frmMatchingPluginSteps()
        {
            InitializeComponent();
        }
        public frmMatchingPluginSteps(CacheController cacheController, ConnectionInfo connectionInfo, EntityReference sdkMessage, 
                                      EntityMetadata primaryEntityMeta, EntityMetadata secondaryEntityMeta) : this()
        {
            _cacheController = cacheController;
            _connectionInfo = connectionInfo;
            _primaryEntityMeta = primaryEntityMeta;
            _secondaryEntityMeta = secondaryEntityMeta;
            _sdkMessage = sdkMessage;
        }

        public frmMatchingPluginSteps(CacheController cacheController, ConnectionInfo connectionInfo, EntityReference sdkMessage, EntityReference sdkMessageFilter) : this()
        {
            _cacheController = cacheController;
            _connectionInfo = connectionInfo;
            _sdkMessageFilterRef = sdkMessageFilter;
            _sdkMessage = sdkMessage;
            // Makes Load match the filter by id instead of by entity names; the metadata fields
            // stay null on this path.
            _sdkMessageFilterSupplied = true;
        }
        #endregion

        #region Event Handlers
        private async void frmMatchingPluginSteps_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading the matching steps...");

            var service = await _connectionInfo.CreateNewOrganizationServiceAsync();
            var columns = new ColumnSet("name",
                                        "plugintypeid",
                                        "rank",
                                        "stage",
                                        "createdon");

            if (_sdkMessage != null)
            {
                // Filters are searched in memory from this cached list rather than queried one by
                // one.
                var sdkMessageFilters = await _cacheController.LoadSdkMessageFiltersAsync(service, true);
                SdkMessageFilter sdkMessageFilter = null;

                if (!_sdkMessageFilterSupplied)
                {
                    // With a secondary entity, the filter must match the primary name, the message
                    // id and the secondary name; FirstOrDefault gives null when nothing matches,
                    // which leads to the message-only query below.
                    if (_secondaryEntityMeta != null)
                    {
                        sdkMessageFilter = sdkMessageFilters.Where(filter => filter.PrimaryObjectTypeCode == _primaryEntityMeta.LogicalName && filter.SDKMessageID.Id == _sdkMessage.Id
                                                                             && filter.SecondaryObjectTypeCode == _secondaryEntityMeta.LogicalName).FirstOrDefault();
                    }
                    else if (_primaryEntityMeta != null && _sdkMessage != null)
                    {
                        sdkMessageFilter = sdkMessageFilters.Where(messageFilterTemp => messageFilterTemp.PrimaryObjectTypeCode == _primaryEntityMeta.LogicalName
                                                                                        && messageFilterTemp.SDKMessageID.Id == _sdkMessage.Id).FirstOrDefault();
                    }
                }
                else
                {
                    // A null or empty filter id leaves sdkMessageFilter null, so the steps for the
                    // message are listed across all filters.
                    if (_sdkMessageFilterRef != null && _sdkMessageFilterRef.Id != Guid.Empty)
                    {
                        sdkMessageFilter = sdkMessageFilters.Where(f => f.SdkMessageFilterId == _sdkMessageFilterRef.Id).FirstOrDefault();
                    }
                }

                // With a filter found, steps are limited to that filter; otherwise every step of
                // the message in a valid stage is returned.
                if (sdkMessageFilter != null)
                {
                    _pluginSteps = await service.Queryable<SdkMessageProcessingStep>(columns)
                                                .Where(s => s.SDKMessage.Id == _sdkMessage.Id 
                                                         && s.SdkMessageFilter.Id == sdkMessageFilter.Id 
                                                         && _validStages.Contains(s.ExecutionStage.Value))
                                                .ToListAsync();
                }
                else
                {
                    _pluginSteps = await service.Queryable<SdkMessageProcessingStep>(columns)
                                                .Where(s => s.SDKMessage.Id == _sdkMessage.Id 
                                                         && _validStages.Contains(s.ExecutionStage.Value))
                                                .ToListAsync();
                }
            }
            else
            {
                // Without a message, only steps that have neither a message nor a filter set are
                // listed.
                _pluginSteps = await service.Queryable<SdkMessageProcessingStep>(columns)
                                            .Where(s => s.SDKMessage.Id == null 
                                                     && s.SdkMessageFilter.Id == null 
                                                     && _validStages.Contains(s.ExecutionStage.Value))
                                            .ToListAsync();
            }

            // Orders by the numeric stage value, then by execution rank, with creation time
            // breaking ties; two steps in the same stage with rank 1 are shown oldest first.
            _pluginSteps = _pluginSteps.OrderBy(s => (int)s.ExecutionStage).ThenBy(s => s.ExecutionOrder).ThenBy(s => s.CreatedOn).ToList();

            // The list is sorted before binding so that row numbers, which the grid sorts by,
            // follow this order.
            gridControlPluginSteps.DataSource = _pluginSteps;

            this.HideLoadingPanel();
        }

        private void gridViewPluginSteps_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Shows the row's 1-based position in _pluginSteps, so the third step after sorting
            // shows 3.
            SdkMessageProcessingStep step = e.Row as SdkMessageProcessingStep;
            e.Value = _pluginSteps.IndexOf(step) + 1;
        }
        #endregion
    }
}
