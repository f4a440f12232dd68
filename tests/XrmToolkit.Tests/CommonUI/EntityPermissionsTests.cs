using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CrmServer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.Helpers;
using WelveLio.Common.UI.Forms;
using XrmToolkit.Tests.Crm;
using Xunit;
using static XrmToolkit.Tests.CommonUI.WinFormsDriver;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// The entity security editor on the roles of the organisation: a click on a cell steps the role's depth of
    /// that privilege on, past the organisation to none; saving gives and takes the privileges in CRM.
    /// </summary>
    [Collection("WinForms")]
    public sealed class EntityPermissionsTests : IClassFixture<CrmServerFixture>
    {
        private readonly CrmServerFixture _crm;

        public EntityPermissionsTests(CrmServerFixture crm)
        {
            _crm = crm;
            MonoWinFormsFix.Apply();
            UseUiContext();
        }

        [Fact]
        public void PrivilegeDepthsChanged_AreSavedToTheRole_AndTheRoleAddedToTheSolution()
        {
            var connection = new ConnectionInfo { OrganizationURL = _crm.Organization.Url, ConnectionType = ConnectionType.Credentials, UserName = _crm.Admin.UserName, Password = _crm.Admin.Password };
            var cache = new OrganizationCache();
            Task.Run(async () =>
            {
                IOrganizationService service = await connection.CreateNewOrganizationServiceAsync();
                await cache.MetadataCache.GetLiteEntityMetadatasAsync(service, await CrmHelper.GetOrganizationVersionAsync(service));
            }).Wait();
            var organization = new CrmOrganization { SelectedSolution = new CrmSolution { UniqueName = "ContosoCore", Name = "Contoso Core" } };

            using (var form = new frmEditEntityPermissions(connection, organization, cache))
            {
                form.Show();
                var view = (GridView)Find<GridControl>(form).MainView;
                PumpUntil(() => view.RowCount == 3, "the roles and their privileges");
                var entity = Find<LookUpEdit>(form);
                entity.EditValue = ((IEnumerable<EntityMetadata>)entity.Properties.DataSource).Single(e => e.LogicalName == "account");
                int salesperson = Enumerable.Range(0, view.RowCount).Single(i => ((RoleContainer)view.GetRow(i)).RoleName == "Salesperson");
                var grid = Find<DataGridView>(form);
                int Column(string caption) => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption).Index;

                ClickCell(grid, salesperson, Column("Read"));
                ClickCell(grid, salesperson, Column("Append"));
                Application.DoEvents();
                Screenshot(form, "EntityPermissions");
                Assert.Equal(new[] { 2, -1 }, new[] { ((RoleContainer)view.GetRow(salesperson)).Read, ((RoleContainer)view.GetRow(salesperson)).Append });

                ClickButton(form, "Save");
                PumpUntil(() => !Descendants(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Save").Enabled, "the roles to be saved");
                form.Hide();
            }

            Guid roleId = _crm.Organization.Data.Roles.Single(r => r.Name == "Salesperson").Id;
            var privileges = _crm.Organization.All("roleprivileges").Where(r => r.GetAttributeValue<Guid>("roleid") == roleId)
                .ToDictionary(r => r.GetAttributeValue<Guid>("privilegeid"), r => r.GetAttributeValue<int>("privilegedepthmask"));
            Assert.Equal(4, privileges[Messages.PrivilegeId("prvReadaccount")]);
            Assert.False(privileges.ContainsKey(Messages.PrivilegeId("prvAppendaccount")));
            Assert.Contains(_crm.Organization.All("solutioncomponent"), c => c.GetAttributeValue<Guid>("objectid") == roleId && c.GetAttributeValue<OptionSetValue>("componenttype").Value == 20);
        }
    }
}
