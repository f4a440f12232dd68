using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.CodeGeneration.ProxyClass;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CodeGeneration
{
    /// <summary>
    /// The metadata the generators read from the organisation (the CRM stand-in).
    /// </summary>
    [Collection("CRM")]
    public class MetadataRetrievalTests
    {
        private readonly CrmServerFixture _crm;

        public MetadataRetrievalTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        [Fact]
        public async Task EntitiesForGeneration_BringRelatedEntities_AndGlobalOptionSetsTheirOptions()
        {
            IOrganizationService service = await _crm.ConnectAsync();

            var current = await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, new Version(9, 2), true, "account");
            var older = await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, new Version(5, 0), false, "account");
            var optionSets = await ProxyGenerator.GetGlobalOptionSetsAsync(service, "con_category");

            Assert.Equal(new[] { "account", "contact" }, current.Select(e => e.LogicalName).OrderBy(n => n));
            EntityMetadata account = current.Single(e => e.LogicalName == "account");
            Assert.Equal(1, account.ObjectTypeCode);
            Assert.Contains(account.ManyToOneRelationships, r => r.ReferencingAttribute == "primarycontactid" && r.ReferencedEntity == "contact");
            Assert.Equal("Industry", account.Attributes.OfType<PicklistAttributeMetadata>().Single(a => a.LogicalName == "industrycode").OptionSet.DisplayName.UserLocalizedLabel.Label);
            Assert.Equal("account", Assert.Single(older).LogicalName);
            Assert.Equal(new[] { 523400000, 523400001 }, Assert.Single(optionSets).Options.Select(o => o.Value.Value));
        }
    }
}
