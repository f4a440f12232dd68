using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using SS.Crm.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The organization's sitemap in the sitemap editor: once the editor has loaded the organization's entities,
    /// dashboards and images it shows the sitemap; saving updates the sitemap record and publishes it.
    /// </summary>
    public partial class frmEditSitemap : XtraForm
    {
        #region Member Variables

        private readonly IOrganizationService _service;
        private readonly SiteMap _sitemap;
        private bool _documentShown;

        #endregion

        #region Constructors

        public frmEditSitemap()
        {
            InitializeComponent();
        }

        public frmEditSitemap(ConnectionInfo connectionInfo, OrganizationCache organizationCache, string skinName, IOrganizationService service, SiteMap sitemap)
            : this()
        {
            _service = service;
            _sitemap = sitemap;
            sitemapEditor.SetupEditor(connectionInfo, organizationCache, skinName);
            Control navigation = sitemapEditor.Controls.Find("panelControlSitemapNavigation", true).FirstOrDefault();
            if (navigation != null)
            {
                navigation.VisibleChanged += SitemapNavigation_VisibleChanged;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The organization's sitemap record, with its XML; null when it has none.
        /// </summary>
        public static Task<SiteMap> RetrieveSitemapAsync(IOrganizationService service)
        {
            return service.Queryable<SiteMap>("sitemapxml").FirstOrDefaultAsync();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The editor shows its navigation when it has loaded: then it is given the sitemap.
        /// </summary>
        private void SitemapNavigation_VisibleChanged(object sender, EventArgs e)
        {
            if (!_documentShown && ((Control)sender).Visible)
            {
                _documentShown = true;
                sitemapEditor.Document = XDocument.Parse(_sitemap.GetAttributeValue<string>("sitemapxml"));
                simpleButtonSave.Enabled = true;
            }
        }

        private async void simpleButtonSave_Click(object sender, EventArgs e)
        {
            simpleButtonSave.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                sitemapEditor.CloseActiveEditors();
                sitemapEditor.EndDataUpdate();
                Entity record = new Entity("sitemap", _sitemap.Id)
                {
                    ["sitemapxml"] = sitemapEditor.Document.ToString(SaveOptions.DisableFormatting)
                };
                AssemblyLogger.LogInfo("Saving and publishing the sitemap.");
                await _service.UpdateAsync(record);
                await _service.ExecuteAsync(new PublishXmlRequest
                {
                    ParameterXml = $"<importexportxml><sitemaps><sitemap>{_sitemap.Id:B}</sitemap></sitemaps></importexportxml>"
                });
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error saving the sitemap.", "Save Sitemap", ex, this);
                simpleButtonSave.Enabled = true;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
