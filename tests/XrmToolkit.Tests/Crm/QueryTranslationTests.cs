using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.Common.ProxyClasses;
using Xunit;

namespace XrmToolkit.Tests.Crm
{
    public class QueryTranslationTests
    {
        [Fact]
        public async System.Threading.Tasks.Task WebResourceQuery_SendsItsColumnsAndReturnsEarlyBoundRecordsThatSaveOnlyTheirChanges()
        {
            var service = new RecordingService();
            var record = new Entity("webresource", Guid.NewGuid()) { ["name"] = "new_/account.js", ["webresourcetype"] = new OptionSetValue(3) };
            service.Results.Add(record);

            List<WebResource> webResources = await service.Queryable<WebResource>(new ColumnSet("name", "webresourcetype"), true)
                .Where(r => r.Hidden.Value == false)
                .Select(r => new WebResource())
                .ToListAsync();

            var query = (QueryExpression)((RetrieveMultipleRequest)service.Requests.Single()).Query;
            Assert.Equal(new[] { "name", "webresourcetype" }, query.ColumnSet.Columns);
            Assert.True(query.NoLock);
            Assert.Equal("ishidden", query.Criteria.Conditions.Single().AttributeName);
            WebResource webResource = Assert.Single(webResources);
            Assert.Equal(WebResource.eType.JS, webResource.Type);
            Assert.Equal(record.Id, webResource.Id);

            webResource.DisplayName = "Account";
            await webResource.SaveAsync(service);
            await new WebResource { Name = "new_/contact.js" }.SaveAsync(service);

            Entity update = Assert.IsType<UpdateRequest>(service.Requests[1]).Target;
            Assert.Equal(new[] { "displayname" }, update.Attributes.Keys);
            Assert.Equal(record.Id, update.Id);
            Assert.Equal("new_/contact.js", Assert.IsType<CreateRequest>(service.Requests[2]).Target["name"]);
        }

        /// <summary>
        /// An organisation service that records what it is asked and answers queries with the records it is given.
        /// </summary>
        private sealed class RecordingService : IOrganizationService
        {
            public List<OrganizationRequest> Requests { get; } = new List<OrganizationRequest>();

            public List<Entity> Results { get; } = new List<Entity>();

            public OrganizationResponse Execute(OrganizationRequest request)
            {
                Requests.Add(request);
                var response = new RetrieveMultipleResponse();
                response.Results["EntityCollection"] = new EntityCollection(Results.ToList());
                return response;
            }

            public Guid Create(Entity entity)
            {
                Requests.Add(new CreateRequest { Target = entity });
                return Guid.NewGuid();
            }

            public void Update(Entity entity) => Requests.Add(new UpdateRequest { Target = entity });

            public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet) => throw new NotSupportedException();

            public void Delete(string entityName, Guid id) => throw new NotSupportedException();

            public EntityCollection RetrieveMultiple(QueryBase query) => throw new NotSupportedException();

            public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities) => throw new NotSupportedException();

            public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities) => throw new NotSupportedException();
        }
    }
}
