using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Controls;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// The XrmToolkit explorer as the tool window shows it before and after the organization's data is loaded.
    /// </summary>
    [Collection("WinForms")]
    public sealed class XrmToolkitExplorerTests : IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly WinForms _ui = new WinForms();
        private readonly TempFolder _folder = new TempFolder();
        private readonly Form _window = new Form { Width = 800, Height = 600 };

        public XrmToolkitExplorerTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        public void Dispose()
        {
            _window.Dispose();
            _folder.Dispose();
            _ui.Dispose();
        }

        [Fact]
        public void Explorer_AsksToConnect_ThenShowsTheOrganizationsEntities()
        {
            var cacheController = new CacheController(SynchronizationContext.Current);
            var explorer = new XrmToolkitExplorer { Dock = DockStyle.Fill };
            explorer.Initialize(cacheController);
            _window.Controls.Add(explorer);
            _window.Show();
            Control connect = WinForms.Find<Control>(explorer, "labelControlConnectToCRM");
            Control panel = WinForms.Find<Control>(explorer, "panelControlLoading");
            Assert.True(connect.Visible && panel.Visible);

            var connection = new ConnectionInfo { OrganizationURL = _crm.Organization.Url, UserName = _crm.Admin.UserName, Password = _crm.Admin.Password };
            cacheController.LoadCache(_folder.File("Contoso.cache"));
            _ui.Wait(cacheController.LoadCachedDataForOrganizationAsync(connection));

            Assert.False(panel.Visible);
            Assert.True(WinForms.Find<Control>(explorer, "officeNavigationBar").Visible);
            GridView grid = (GridView)WinForms.Find<DevExpress.XtraGrid.GridControl>(explorer, "gridControlEntities").MainView;
            Assert.Equal(_crm.Organization.Data.Entities.Select(e => e.DisplayName).OrderBy(n => n), Enumerable.Range(0, grid.RowCount).Select(i => ((MetadataExplorer.EntityRow)grid.GetRow(i)).DisplayName));
        }
    }
}
