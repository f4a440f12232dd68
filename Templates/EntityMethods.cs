// Methods that the proxy classes of the entities listed in EntityMethods.xlsx get: column D names the method here,
// column C the name it takes in the class.

using System;
using Microsoft.Xrm.Sdk;

namespace ProxyClassNameSpace
{
    public abstract class EntityMethods : Entity
    {
        /// <summary>
        /// Assigns the record to the user or team.
        /// </summary>
        public void AssignRequest(IOrganizationService service, EntityReference assignee)
        {
            var request = new OrganizationRequest("Assign");
            request["Target"] = ToEntityReference();
            request["Assignee"] = assignee;
            service.Execute(request);
        }
    }
}
