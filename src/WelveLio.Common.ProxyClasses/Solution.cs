using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Solution (solution).
    /// </summary>
    [EntityLogicalName("solution")]
    public class Solution : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty solution record.
        /// </summary>
        public Solution() : base("solution")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (solutionid).
        /// </summary>
        [AttributeLogicalName("solutionid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Unique name of the solution.
        /// </summary>
        [AttributeLogicalName("uniquename")]
        public string Name
        {
            get { return GetAttributeValue<string>("uniquename"); }
            set { SetPropertyValue("uniquename", value); }
        }

        /// <summary>
        /// Display name of the solution.
        /// </summary>
        [AttributeLogicalName("friendlyname")]
        public string DisplayName
        {
            get { return GetAttributeValue<string>("friendlyname"); }
            set { SetPropertyValue("friendlyname", value); }
        }

        /// <summary>
        /// Version of the solution.
        /// </summary>
        [AttributeLogicalName("version")]
        public string Version
        {
            get { return GetAttributeValue<string>("version"); }
            set { SetPropertyValue("version", value); }
        }

        /// <summary>
        /// Whether the solution is shown to users.
        /// </summary>
        [AttributeLogicalName("isvisible")]
        public bool? IsVisibleOutsidePlatform
        {
            get { return GetAttributeValue<bool?>("isvisible"); }
            set { SetPropertyValue("isvisible", value); }
        }

        /// <summary>
        /// The publisher of the solution.
        /// </summary>
        [AttributeLogicalName("publisherid")]
        public EntityReference Publisher
        {
            get { return GetAttributeValue<EntityReference>("publisherid"); }
            set { SetPropertyValue("publisherid", value); }
        }

        #endregion
    }
}
