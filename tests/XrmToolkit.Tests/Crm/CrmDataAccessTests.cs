using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CrmServer;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using Xunit;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace XrmToolkit.Tests.Crm
{
    /// <summary>
    /// The program's CRM data access (early-bound classes, queries, CrmHelper, FileHelper) against the CRM stand-in.
    /// </summary>
    [Collection("CRM")]
    public class CrmDataAccessTests
    {
        private readonly CrmServerFixture _crm;

        public CrmDataAccessTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        private SolutionData Core => _crm.Organization.Data.Solutions.Single(s => s.UniqueName == "ContosoCore");

        private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        [Fact]
        public async Task WebResourcesAddedToASolution_AreQueriedBackByTypeAndSolution()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            var created = new List<WebResource>();
            foreach (var (fileType, name) in new[] { (eXrmToolkitFileType.JavaScriptWebResource, "con_/scripts/order.js"), (eXrmToolkitFileType.CssWebResource, "con_/styles/order.css") })
            {
                var webResource = new WebResource { Name = name, DisplayName = "Order", Type = fileType.GetWebResourceType() };
                webResource.SetPropertyValue("content", Base64("/* order */"));
                await webResource.CreateAsync(service);
                await CrmHelper.AddFileToSolutionAsync(service, webResource.Id, fileType.GetSolutionComponentType(), Core.UniqueName);
                created.Add(webResource);
            }

            Guid solutionId = Core.Id;
            List<WebResource> scripts = await (
                from r in service.Queryable<WebResource>(new ColumnSet("name", "webresourcetype"), true)
                join sc in service.Queryable<SolutionComponent>() on r.WebResourceIdentifierId equals sc.Regarding
                where sc.Solution.Id == solutionId
                where r.Type == WebResource.eType.JS
                select new WebResource())
                .ToListAsync();

            WebResource found = Assert.Single(scripts);
            Assert.Equal(created[0].Id, found.Id);
            Assert.Equal("con_/scripts/order.js", found.Name);
            Assert.Equal(eXrmToolkitFileType.JavaScriptWebResource, WebResourceHelper.GetXrmToolkitFileType(found.Type.Value));
            var noNames = new List<string>();
            Assert.Empty(await service.Queryable<WebResource>(new ColumnSet("name"), true).Where(r => noNames.Contains(r.Name)).ToListAsync());
        }

        [Fact]
        public async Task DownloadEntity_WritesTheRecordsContentIntoItsLinkedFile()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            Guid id = service.Create(new Entity("webresource") { ["name"] = "new_/account.js", ["webresourcetype"] = new OptionSetValue(3), ["content"] = Base64("\uFEFFvar account = {};") });
            var project = new Project { Name = "Contoso.Web.csproj" };
            var file = new JavaScriptWebResource { CrmId = id, RelativeFilePath = @"Scripts\account.js" };
            project.AddFile(file);

            eXrmToolkitFileType fileType = FileHelper.GetXrmToolkitType(file);
            Assert.Contains(fileType, FileHelper.ValidFileTypesToDownload);
            BaseProxyClass record = await CrmHelper.DownloadEntityFromCRMAsync(service, new EntityReference(FileHelper.GetEntityTypeName(fileType), file.CrmId));
            using (var folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, file.RelativeFilePath.Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, FileHelper.GetFileContent(record, new UserSettings()));

                Assert.IsType<WebResource>(record);
                Assert.Equal("var account = {};", File.ReadAllText(path));
            }
        }

        [Fact]
        public async Task PublishWebResource_PublishesTheRecordAsItWasUpdated()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            var entity = new Entity("webresource") { ["name"] = "new_/contact.js", ["webresourcetype"] = new OptionSetValue(3), ["content"] = Base64("var v = 1;") };
            await service.CreateAsync(entity);
            entity["content"] = Base64("var v = 2;");
            await service.UpdateAsync(entity);

            Assert.True(CrmHelper.IsValidComponentToPublish(eXrmToolkitFileType.JavaScriptWebResource));
            await CrmHelper.PublishWebResourceAsync(service, entity.Id);

            Entity published = _crm.Organization.FindPublished("webresource", entity.Id);
            Assert.Equal(Base64("var v = 2;"), published["content"]);
            Assert.True(published.Contains("publishedon"));
        }

        [Fact]
        public async Task AddToSolution_ARoleIsFoundInTheSolution_WhichThenRefusesItAgain()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            Guid roleId = service.Create(new Entity("role") { ["name"] = "Order Clerk" });
            var core = new CrmSolution { Id = Core.Id, LogicalName = "solution", Name = Core.FriendlyName, UniqueName = Core.UniqueName };
            var defaultSolution = new CrmSolution { UniqueName = "Default" };

            Assert.False(await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.Role, roleId, defaultSolution));
            Assert.True(await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.Role, roleId, core));
            await service.AddToSolutionAsync(core.UniqueName, (int)SolutionComponent.eComponentType.Role, roleId);

            SolutionComponent component = await service.Queryable<SolutionComponent>("objectid", "componenttype")
                .Where(c => c.Solution.Id == core.Id && c.Regarding == roleId).FirstOrDefaultAsync();
            Assert.NotNull(component);
            Assert.Equal((int)SolutionComponent.eComponentType.Role, component.GetAttributeValue<OptionSetValue>("componenttype").Value);
            Assert.False(await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.Role, roleId, core));
        }

        [Fact]
        public async Task OrganizationDetails_AreItsNameAndTheVersionItRuns()
        {
            IOrganizationService service = await _crm.ConnectAsync();

            WelveLio.Common.ProxyClasses.Organization organization = await CrmHelper.GetOrganizationDetailsAsync(service);
            Version version = await CrmHelper.GetOrganizationVersionAsync(service);

            Assert.Equal("Contoso Ltd", organization.OrganizationName);
            Assert.Equal(new Version(organization.InitialVersion), version);
        }

        [Fact]
        public async Task DownloadEntity_OfARecordThatNoLongerExists_GivesNothing()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            var report = new Report { Name = "Sales" };
            await report.CreateAsync(service);
            await report.DeleteAsync(service);

            Assert.Null(await CrmHelper.DownloadEntityFromCRMAsync(service, report.ToEntityReference()));
        }
    }
}
