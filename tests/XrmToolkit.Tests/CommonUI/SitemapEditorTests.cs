using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CrmServer;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using PRINETOR.Controls;
using SS.Crm.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI.Controls;
using XrmToolkit.Tests.Crm;
using Xunit;
using static XrmToolkit.Tests.CommonUI.WinFormsDriver;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// The sitemap editor on the organisation's sitemap, saved as its host saves it: the document's XML updates
    /// the sitemap record, which is then published.
    /// </summary>
    [Collection("WinForms")]
    public sealed class SitemapEditorTests : IClassFixture<CrmServerFixture>, IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly Form _form = new Form { Text = "Sitemap", Size = new System.Drawing.Size(1000, 700) };

        public SitemapEditorTests(CrmServerFixture crm)
        {
            _crm = crm;
            UseUiContext();
        }

        public void Dispose() => _form.Dispose();

        [Fact]
        public void SitemapEdited_AddedSubAreaMovedAndSet_IsSavedAndPublished()
        {
            var connection = new ConnectionInfo { OrganizationURL = _crm.Organization.Url, ConnectionType = ConnectionType.Credentials, UserName = _crm.Admin.UserName, Password = _crm.Admin.Password };
            IOrganizationService service = Task.Run(connection.CreateNewOrganizationServiceAsync).Result;
            SiteMap record = Task.Run(() => service.Queryable<SiteMap>("sitemapxml").FirstOrDefaultAsync()).Result;

            var editor = new SitemapEditor { Dock = DockStyle.Fill };
            editor.SetupEditor(connection, new OrganizationCache(), "Office 2013");
            _form.Controls.Add(editor);
            _form.Show();
            var navigation = Find<PanelControl>(editor, "panelControlSitemapNavigation");
            PumpUntil(() => navigation.Visible, "the editor to load the metadata, dashboards and images");
            editor.Document = XDocument.Parse(record.GetAttributeValue<string>("sitemapxml"));

            var areas = Find<NavBarControl>(editor);
            Assert.Equal(new[] { "Workplace", "Sales", "Settings" }, areas.Groups.Select(g => g.Caption));
            areas.ActiveGroup = areas.Groups[1];
            TreeList tree = Find<TreeList>(areas.Groups[1].ControlContainer);
            TreeListNode customers = tree.Nodes.Single();
            Assert.Equal(new[] { "nav_accts", "nav_conts" }, customers.Nodes.Select(n => n.GetValue("Id")));

            tree.FocusedNode = customers.Nodes[1];
            ClickButton(editor, "Add");
            Find<TextEdit>(editor, "TextEditID").EditValue = "nav_con_visits";
            Find<LookUpEdit>(editor, "LookUpEditEntity").EditValue = "contact";
            Find<CheckEdit>(editor, "CheckEditAvailableOffline").Checked = false;
            ClickButton(editor, "Up");
            Application.DoEvents();
            Screenshot(_form, "SitemapEditor");

            editor.CloseActiveEditors();
            editor.EndDataUpdate();
            record["sitemapxml"] = editor.Document.ToString(SaveOptions.DisableFormatting);
            Task.Run(() => service.UpdateAsync(record)).Wait();
            Task.Run(() => service.ExecuteAsync(new PublishXmlRequest { ParameterXml = $"<importexportxml><sitemaps><sitemap>{record.Id:B}</sitemap></sitemaps></importexportxml>" })).Wait();

            Entity published = _crm.Organization.FindPublished("sitemap", record.Id);
            XElement group = XDocument.Parse(published.GetAttributeValue<string>("sitemapxml")).Descendants("Group").Single(g => (string)g.Attribute("Id") == "Customers");
            Assert.Equal(new[] { "nav_accts", "nav_con_visits", "nav_conts" }, group.Elements("SubArea").Select(s => (string)s.Attribute("Id")));
            XElement added = group.Elements("SubArea").ElementAt(1);
            Assert.Equal("contact", (string)added.Attribute("Entity"));
            Assert.Equal("false", (string)added.Attribute("AvailableOffline"));
        }
    }
}
