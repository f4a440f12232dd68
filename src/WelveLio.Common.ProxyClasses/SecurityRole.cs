using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Security role (role).
    /// </summary>
    [EntityLogicalName("role")]
    public class SecurityRole : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty role record.
        /// </summary>
        public SecurityRole() : base("role")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (roleid).
        /// </summary>
        [AttributeLogicalName("roleid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Name of the role.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// The role this one was copied from for a child business unit.
        /// </summary>
        [AttributeLogicalName("parentroleid")]
        public EntityReference ParentRole => GetAttributeValue<EntityReference>("parentroleid");

        #endregion
    }
}
