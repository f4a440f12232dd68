/*
 * Loads the editor's data when the control loads outside the designer. It shows a loading
 * indicator, hooks its handlers, then uses a new organization service to fetch the organization
 * version and entity metadata. Metadata that has a label feeds both entity lookups. Dashboards
 * load only on version 6.0 or later, and images refresh last. Any error is logged as critical, and
 * the indicator is hidden on both paths.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using SS.Crm.Linq;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelveLio.Common.UI.Controls
{
    public partial class SitemapEditor : XtraUserControl
    {
        private async void SitemapEditor_Load(object sender, EventArgs e)
        {
            try
            {
                // Returns before ShowLoading, so the designer neither opens a connection nor shows
                // the indicator.
                if (DesignMode) return;
                ShowLoading();
                Disposed += SitemapEditor_Disposed;

                LookUpEditEntity.EditValueChanged += LookUpEditEntity_EditValueChanged;

                InitializeImageCollection();

                IOrganizationService service = await _connectionInfo.CreateNewOrganizationServiceAsync();
                _version = await CrmHelper.GetOrganizationVersionAsync(service);
                _entityMetadata = await _organizationCache.MetadataCache.GetLiteEntityMetadatasAsync(service, _version);

                // Both lookups display this label, so entities whose label is null or empty are
                // dropped, including those with no DisplayName.
                _entityMetadata = _entityMetadata.Where(m => !string.IsNullOrEmpty(m.DisplayName?.UserLocalizedLabel?.Label)).ToList();
                LookUpEditEntity.Properties.DataSource = _entityMetadata;
                LookUpEditEntity.Properties.DisplayMember = "DisplayName.UserLocalizedLabel.Label";
                LookUpEditEntity.Properties.ValueMember = "LogicalName";

                repositoryItemLookUpEditEntity.DataSource = _entityMetadata;
                repositoryItemLookUpEditEntity.DisplayMember = "DisplayName.UserLocalizedLabel.Label";
                repositoryItemLookUpEditEntity.ValueMember = "LogicalName";

                // For example, version 5.0.9690 is below 6.0, so the default dashboard lookup is
                // not filled here, while version 9.1 loads the dashboards.
                if (_version >= new Version(6, 0))
                {
                    await LoadDashboards();
                }

                await RefreshImagesAsync(service);

                HideLoading();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Critical, "There was an error loading the Sitemap Editor");
                HideLoading();
            }
        }

        private async Task LoadDashboards(IOrganizationService service = null)
        {
            // Callers that pass no service, such as the load handler, get a new connection here.
            if (service == null)
                service = await _connectionInfo.CreateNewOrganizationServiceAsync();

            List<SystemForm> dashboards = await service.Queryable<SystemForm>("name", "type").Where(f => f.FormType == SystemForm.eType.Dashboard).OrderBy(d => d.Name).ToListAsync();
            LookUpEditDefaultDashboard.Properties.DataSource = dashboards;
        }
    }
}
