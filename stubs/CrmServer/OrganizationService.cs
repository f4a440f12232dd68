// Stand-in for a Dynamics CRM organisation and its sign-in service: IOrganizationService as one signed-in user
// calls it. The SOAP endpoint invokes its methods by the operation's name.
using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace CrmServer
{
    public class OrganizationService : IOrganizationService
    {
        public OrganizationService(Organization organization, Guid userId)
        {
            Organization = organization;
            UserId = userId;
        }

        public Organization Organization { get; }

        public Guid UserId { get; }

        public Guid Create(Entity entity)
        {
            return Organization.Create(entity, UserId);
        }

        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            return Organization.Retrieve(entityName, id, columnSet);
        }

        public void Update(Entity entity)
        {
            Organization.Update(entity, UserId);
        }

        public void Delete(string entityName, Guid id)
        {
            Organization.Delete(entityName, id);
        }

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            return new QueryEvaluator(Organization, UserId).RetrieveMultiple(query);
        }

        public OrganizationResponse Execute(OrganizationRequest request)
        {
            return Messages.Execute(this, request);
        }

        public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw Faults.NotServed("Associate");
        }

        public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw Faults.NotServed("Disassociate");
        }
    }
}
