using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A security role as the entity security editor shows it: a row with the depth of each privilege of the
    /// entity chosen (<see cref="AvailablePrivileges"/>), as an <see cref="ePrivilegeDepth"/> value: -2 when the
    /// entity has no such privilege, -1 when the role lacks it, else its depth.
    /// </summary>
    public class RoleContainer
    {
        #region Member Variables

        /// <summary>
        /// The roles CRM does not let anyone change.
        /// </summary>
        public static readonly List<string> ReadOnlyRoles = new List<string> { "System Administrator" };

        private readonly SecurityRole _role;

        #endregion

        #region Constructors

        public RoleContainer(SecurityRole role, List<RolePrivilege> rolePrivileges)
        {
            _role = role;
            RolePrivilegeContainers = rolePrivileges.Select(p => new RolePrivilegeContainer(p)).ToList();
        }

        #endregion

        #region Properties

        public Guid RoleId => _role.Id;

        public string RoleName => _role.Name;

        public string BusinessUnit => _role.GetAttributeValue<EntityReference>("businessunitid")?.Name;

        /// <summary>
        /// The privileges of the entity chosen.
        /// </summary>
        public List<SecurityPrivilegeMetadata> AvailablePrivileges { get; set; } = new List<SecurityPrivilegeMetadata>();

        /// <summary>
        /// The role's privileges, those it had and those given or taken since.
        /// </summary>
        public List<RolePrivilegeContainer> RolePrivilegeContainers { get; }

        public bool IsDirty => RolePrivilegeContainers.Any(p => p.IsDirty);

        public int Create { get => GetPrivilgeDepth(PrivilegeType.Create); set => SetPrivilegeDepth(PrivilegeType.Create, value); }

        public int Read { get => GetPrivilgeDepth(PrivilegeType.Read); set => SetPrivilegeDepth(PrivilegeType.Read, value); }

        public int Write { get => GetPrivilgeDepth(PrivilegeType.Write); set => SetPrivilegeDepth(PrivilegeType.Write, value); }

        public int Delete { get => GetPrivilgeDepth(PrivilegeType.Delete); set => SetPrivilegeDepth(PrivilegeType.Delete, value); }

        public int Append { get => GetPrivilgeDepth(PrivilegeType.Append); set => SetPrivilegeDepth(PrivilegeType.Append, value); }

        public int AppendTo { get => GetPrivilgeDepth(PrivilegeType.AppendTo); set => SetPrivilegeDepth(PrivilegeType.AppendTo, value); }

        public int Assign { get => GetPrivilgeDepth(PrivilegeType.Assign); set => SetPrivilegeDepth(PrivilegeType.Assign, value); }

        public int Share { get => GetPrivilgeDepth(PrivilegeType.Share); set => SetPrivilegeDepth(PrivilegeType.Share, value); }

        #endregion

        #region Public Methods

        /// <summary>
        /// The role's depth of the entity's privilege of the type.
        /// </summary>
        public int GetPrivilgeDepth(PrivilegeType privilegeType)
        {
            SecurityPrivilegeMetadata privilege = Find(privilegeType);
            if (privilege == null)
            {
                return (int)ePrivilegeDepth.NA;
            }
            return RolePrivilegeContainers.FirstOrDefault(p => p.PrivilegeId == privilege.PrivilegeId)?.Depth ?? (int)ePrivilegeDepth.None;
        }

        /// <summary>
        /// Gives the role the entity's privilege of the type at the depth, or takes it (-1); nothing when the entity
        /// has no such privilege.
        /// </summary>
        public void SetPrivilegeDepth(PrivilegeType privilegeType, int depth)
        {
            SecurityPrivilegeMetadata privilege = Find(privilegeType);
            if (privilege == null || depth < (int)ePrivilegeDepth.None)
            {
                return;
            }
            RolePrivilegeContainer container = RolePrivilegeContainers.FirstOrDefault(p => p.PrivilegeId == privilege.PrivilegeId);
            if (container == null)
            {
                container = new RolePrivilegeContainer(new RolePrivilege { PrivilegeId = privilege.PrivilegeId, BusinessUnitId = _role.GetAttributeValue<EntityReference>("businessunitid")?.Id ?? Guid.Empty }, (int)ePrivilegeDepth.None);
                RolePrivilegeContainers.Add(container);
            }
            container.Depth = depth;
        }

        #endregion

        #region Private Methods

        private SecurityPrivilegeMetadata Find(PrivilegeType privilegeType) => AvailablePrivileges?.FirstOrDefault(p => p.PrivilegeType == privilegeType);

        #endregion
    }
}
