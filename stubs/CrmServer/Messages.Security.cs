// Stand-in for a Dynamics CRM organisation and its sign-in service: the messages that read and change the
// privileges of a security role, kept as roleprivileges rows (roleid, privilegeid, privilegedepthmask).
using System;
using System.Linq;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;

namespace CrmServer
{
    public static partial class Messages
    {
        #region Security

        [Message("RetrieveRolePrivilegesRole")]
        private static OrganizationResponse RetrieveRolePrivilegesRole(OrganizationService service, RetrieveRolePrivilegesRoleRequest request)
        {
            Entity role = service.Retrieve("role", request.RoleId, new Microsoft.Xrm.Sdk.Query.ColumnSet("businessunitid"));
            Guid businessUnitId = role.GetAttributeValue<EntityReference>("businessunitid")?.Id ?? service.Organization.BusinessUnitId;
            RolePrivilege[] privileges = RolePrivilegeRows(service.Organization, request.RoleId)
                .Select(row => new RolePrivilege((int)Depth(row.GetAttributeValue<int>("privilegedepthmask")), row.GetAttributeValue<Guid>("privilegeid"), businessUnitId))
                .ToArray();
            return Respond(new RetrieveRolePrivilegesRoleResponse(), ("RolePrivileges", privileges));
        }

        /// <summary>
        /// Gives the role each privilege at its depth, changing the depth of those it has.
        /// </summary>
        [Message("AddPrivilegesRole")]
        private static OrganizationResponse AddPrivilegesRole(OrganizationService service, AddPrivilegesRoleRequest request)
        {
            service.Retrieve("role", request.RoleId, new Microsoft.Xrm.Sdk.Query.ColumnSet(false));
            foreach (RolePrivilege privilege in request.Privileges)
            {
                Entity row = RolePrivilegeRows(service.Organization, request.RoleId).FirstOrDefault(r => r.GetAttributeValue<Guid>("privilegeid") == privilege.PrivilegeId);
                Entity wanted = RolePrivilegeRow(request.RoleId, privilege.PrivilegeId, privilege.Depth);
                if (row == null)
                {
                    service.Create(wanted);
                }
                else
                {
                    service.Update(new Entity("roleprivileges", row.Id) { ["privilegedepthmask"] = wanted["privilegedepthmask"] });
                }
            }
            return new AddPrivilegesRoleResponse();
        }

        [Message("RemovePrivilegeRole")]
        private static OrganizationResponse RemovePrivilegeRole(OrganizationService service, RemovePrivilegeRoleRequest request)
        {
            Entity row = RolePrivilegeRows(service.Organization, request.RoleId).FirstOrDefault(r => r.GetAttributeValue<Guid>("privilegeid") == request.PrivilegeId)
                ?? throw Faults.Create(Faults.DoesNotExistCode, $"The role {request.RoleId} does not have the privilege {request.PrivilegeId}.");
            service.Delete("roleprivileges", row.Id);
            return new RemovePrivilegeRoleResponse();
        }

        #endregion

        #region Privileges

        /// <summary>
        /// The id of the privilege of the name (the case aside), the same at every start.
        /// </summary>
        public static Guid PrivilegeId(string name)
        {
            return Id("privilege." + name.ToLowerInvariant());
        }

        internal static Entity RolePrivilegeRow(Guid roleId, Guid privilegeId, PrivilegeDepth depth)
        {
            return new Entity("roleprivileges", Guid.NewGuid()) { ["roleid"] = roleId, ["privilegeid"] = privilegeId, ["privilegedepthmask"] = 1 << (int)depth };
        }

        private static System.Collections.Generic.IEnumerable<Entity> RolePrivilegeRows(Organization organization, Guid roleId)
        {
            return organization.All("roleprivileges").Where(r => r.GetAttributeValue<Guid>("roleid") == roleId);
        }

        private static PrivilegeDepth Depth(int mask)
        {
            return (PrivilegeDepth)Enumerable.Range(0, 4).Last(bit => bit == 0 || (mask & (1 << bit)) != 0);
        }

        #endregion
    }
}
