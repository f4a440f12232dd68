using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// User (systemuser).
    /// </summary>
    [EntityLogicalName("systemuser")]
    public class User : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty systemuser record.
        /// </summary>
        public User() : base("systemuser")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (systemuserid).
        /// </summary>
        [AttributeLogicalName("systemuserid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Full name of the user.
        /// </summary>
        [AttributeLogicalName("fullname")]
        public string FullName => GetAttributeValue<string>("fullname");

        /// <summary>
        /// Sign-in name of the user.
        /// </summary>
        [AttributeLogicalName("domainname")]
        public string UserName
        {
            get { return GetAttributeValue<string>("domainname"); }
            set { SetPropertyValue("domainname", value); }
        }

        #endregion
    }
}
