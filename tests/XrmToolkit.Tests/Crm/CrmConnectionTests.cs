using System;
using System.Net;
using System.Security.Authentication;
using System.ServiceModel;
using System.Threading.Tasks;
using CrmServer;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Common.Helpers;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using Xunit;

namespace XrmToolkit.Tests.Crm
{
    /// <summary>
    /// The program's own connection code (CrmServiceHelper, ObjectHelper) against the CRM stand-in.
    /// </summary>
    [Collection("CRM")]
    public class CrmConnectionTests
    {
        private readonly CrmServerFixture _crm;

        public CrmConnectionTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        [Fact]
        public async Task ConnectWithCredentials_WhoAmIAnswersTheSignedInUser()
        {
            UserData user = _crm.Organization.Data.Users[1];

            // The settings keep organisation URLs in lower case.
            IOrganizationService service = await CrmServiceHelper.GetOrganizationServiceAsync(_crm.Organization.Url.ToLowerInvariant(),
                user.UserName, user.Password, null, null, null, SecurityProtocolType.Tls12);
            WhoAmIResponse whoAmI = await ObjectHelper.GetCurrentUserAsync(service);

            Assert.Equal(user.Id, whoAmI.UserId);
            Assert.Equal(_crm.Organization.Id, whoAmI.OrganizationId);
        }

        [Fact]
        public async Task ConnectWithConnectionString_SignsInTheUserItNames()
        {
            string connectionString = $"AuthType=OAuth;Url={_crm.Organization.Url}/;Username={_crm.Admin.UserName};Password={_crm.Admin.Password};" +
                "AppId=51f81489-12ee-4a9e-aaae-a2591f45987d;RedirectUri=app://58145B91-0C36-4500-8554-080854F2AC97";

            var connection = new ConnectionInfo { ConnectionType = ConnectionType.ConnectionString, ConnectionString = connectionString };
            IOrganizationService service = await connection.CreateNewOrganizationServiceAsync();

            Assert.Equal(_crm.Admin.Id, (await ObjectHelper.GetCurrentUserAsync(service)).UserId);
        }

        [Fact]
        public async Task ConnectWithWrongPassword_IsRefusedWithTheSignInsReason()
        {
            var error = await Assert.ThrowsAsync<AuthenticationException>(() => CrmServiceHelper.GetOrganizationServiceAsync(
                _crm.Organization.Url, _crm.Admin.UserName, "not-the-password", null, null, null, null));

            Assert.Contains("invalid username or password", error.Message);
        }

        [Fact]
        public async Task Create_ThenRetrieve_ReadsTheRecordBack()
        {
            IOrganizationService service = await _crm.ConnectAsync();

            Guid id = service.Create(new Entity("account") { ["name"] = "Fabrikam", ["industrycode"] = new OptionSetValue(3) });
            Entity account = service.Retrieve("account", id, new ColumnSet("name", "industrycode", "createdby"));

            Assert.Equal("Fabrikam", account["name"]);
            Assert.Equal(3, account.GetAttributeValue<OptionSetValue>("industrycode").Value);
            Assert.Equal(_crm.Admin.Id, account.GetAttributeValue<EntityReference>("createdby").Id);
            Assert.Equal("Fabrikam", _crm.Organization.Find("account", id)["name"]);
        }

        [Fact]
        public async Task RetrieveMultiple_WithConditionAndLink_ReturnsTheMatchingRowsAndLinkedColumns()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            Guid accountId = service.Create(new Entity("account") { ["name"] = "Northwind" });
            service.Create(new Entity("contact") { ["lastname"] = "Northwind-Ng", ["parentcustomerid"] = new EntityReference("account", accountId) });
            service.Create(new Entity("contact") { ["lastname"] = "Northwind-Orphan" });

            var query = new QueryExpression("contact") { ColumnSet = new ColumnSet("lastname") };
            query.Criteria.AddCondition("lastname", ConditionOperator.Like, "northwind-%");
            LinkEntity company = query.AddLink("account", "parentcustomerid", "accountid");
            company.EntityAlias = "company";
            company.Columns = new ColumnSet("name");
            Entity contact = Assert.Single(service.RetrieveMultiple(query).Entities);

            Assert.Equal("Northwind-Ng", contact["lastname"]);
            Assert.Equal("Northwind", contact.GetAttributeValue<AliasedValue>("company.name").Value);
        }

        [Fact]
        public async Task Retrieve_MissingRecord_ThrowsTheOrganizationServiceFault()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            Guid id = Guid.NewGuid();

            var fault = Assert.Throws<FaultException<OrganizationServiceFault>>(() => service.Retrieve("account", id, new ColumnSet(true)));

            Assert.Equal(-2147220969, fault.Detail.ErrorCode);
            Assert.Equal($"account With Id = {id} Does Not Exist", fault.Detail.Message);
        }
    }
}
