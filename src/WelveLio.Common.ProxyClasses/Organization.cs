using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Organisation (organization).
    /// </summary>
    [EntityLogicalName("organization")]
    public class Organization : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty organization record.
        /// </summary>
        public Organization() : base("organization")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (organizationid).
        /// </summary>
        [AttributeLogicalName("organizationid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Name of the organisation.
        /// </summary>
        [AttributeLogicalName("name")]
        public string OrganizationName => GetAttributeValue<string>("name");

        /// <summary>
        /// Version of CRM the organisation was created with.
        /// </summary>
        [AttributeLogicalName("initialversion")]
        public string InitialVersion => GetAttributeValue<string>("initialversion");

        #endregion
    }
}
