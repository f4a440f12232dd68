// Stand-in for a Dynamics CRM organisation and its sign-in service: the messages that publish customizations,
// add components to solutions and tell the organisation's version, done on the records held in memory.
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;

namespace CrmServer
{
    public static partial class Messages
    {
        #region Member Variables

        /// <summary>
        /// The elements of PublishXml's parameter XML that name a record by id, and the record's entity.
        /// </summary>
        private static readonly (string Element, string Entity)[] _publishedById =
        {
            ("webresource", "webresource"),
            ("sitemap", "sitemap"),
            ("dashboard", "systemform")
        };

        /// <summary>
        /// The records published with the entity they belong to, and the attribute that names that entity.
        /// </summary>
        private static readonly (string Entity, string EntityAttribute)[] _publishedWithEntity =
        {
            ("systemform", "objecttypecode"),
            ("savedquery", "returnedtypecode"),
            ("savedqueryvisualization", "primaryentitytypecode")
        };

        #endregion

        #region Customizations

        /// <summary>
        /// Publishes what the parameter XML names: &lt;webresources&gt;&lt;webresource&gt;{id}... and the like by
        /// id, and &lt;entities&gt;&lt;entity&gt;name... with the forms, views and charts of the entity.
        /// </summary>
        [Message("PublishXml")]
        private static OrganizationResponse PublishXml(OrganizationService service, PublishXmlRequest request)
        {
            Organization organization = service.Organization;
            foreach (XElement element in XElement.Parse(request.ParameterXml).Elements().Elements())
            {
                string name = element.Name.LocalName;
                string value = element.Value.Trim();
                string entityById = _publishedById.FirstOrDefault(p => p.Element == name).Entity;
                if (name == "entity")
                {
                    foreach (var (entity, attribute) in _publishedWithEntity)
                        foreach (Entity record in organization.All(entity).Where(r => string.Equals(r.GetAttributeValue<string>(attribute), value, StringComparison.OrdinalIgnoreCase)))
                            organization.Publish(entity, record.Id);
                }
                else if (entityById != null && Guid.TryParse(value, out Guid id))
                {
                    organization.Publish(entityById, id);
                }
            }
            return new PublishXmlResponse();
        }

        /// <summary>
        /// Publishes every web resource, sitemap, form, view and chart.
        /// </summary>
        [Message("PublishAllXml")]
        private static OrganizationResponse PublishAllXml(OrganizationService service, PublishAllXmlRequest request)
        {
            Organization organization = service.Organization;
            foreach (string entity in _publishedById.Select(p => p.Entity).Concat(_publishedWithEntity.Select(p => p.Entity)).Distinct())
                foreach (Entity record in organization.All(entity))
                    organization.Publish(entity, record.Id);
            return new PublishAllXmlResponse();
        }

        /// <summary>
        /// Adds the component to the unmanaged solution as a solutioncomponent row (objectid, componenttype,
        /// solutionid); a component already there keeps its row.
        /// </summary>
        [Message("AddSolutionComponent")]
        private static OrganizationResponse AddSolutionComponent(OrganizationService service, AddSolutionComponentRequest request)
        {
            Organization organization = service.Organization;
            Entity solution = organization.All("solution").FirstOrDefault(s => string.Equals(s.GetAttributeValue<string>("uniquename"), request.SolutionUniqueName, StringComparison.OrdinalIgnoreCase))
                ?? throw Faults.Create(Faults.DoesNotExistCode, $"solution With UniqueName = {request.SolutionUniqueName} Does Not Exist");
            if (solution.GetAttributeValue<bool>("ismanaged"))
                throw Faults.Create(Faults.InvalidArgument, $"Cannot add components to the managed solution {request.SolutionUniqueName}.");

            Entity existing = organization.All("solutioncomponent").FirstOrDefault(c =>
                c.GetAttributeValue<Guid>("objectid") == request.ComponentId && c.GetAttributeValue<EntityReference>("solutionid")?.Id == solution.Id);
            Guid id = existing?.Id ?? service.Create(new Entity("solutioncomponent")
            {
                ["objectid"] = request.ComponentId,
                ["componenttype"] = new OptionSetValue(request.ComponentType),
                ["solutionid"] = new EntityReference("solution", solution.Id),
                ["rootcomponentbehavior"] = new OptionSetValue(0)
            });
            return Respond(new AddSolutionComponentResponse(), ("id", id));
        }

        #endregion

        #region Organisation

        [Message("RetrieveVersion")]
        private static OrganizationResponse RetrieveVersion(OrganizationService service, RetrieveVersionRequest request)
        {
            return Respond(new RetrieveVersionResponse(), ("Version", service.Organization.Data.Version));
        }

        #endregion
    }
}
