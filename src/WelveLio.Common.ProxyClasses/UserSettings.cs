using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// A CRM user's settings (usersettings): the language new reports are created in.
    /// </summary>
    [EntityLogicalName("usersettings")]
    public class UserSettings : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty user settings record.
        /// </summary>
        public UserSettings() : base("usersettings")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record: the user's (systemuserid).
        /// </summary>
        [AttributeLogicalName("systemuserid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// The user the settings are of.
        /// </summary>
        [AttributeLogicalName("systemuserid")]
        public Guid SystemUserId
        {
            get { return GetAttributeValue<Guid>("systemuserid"); }
            set { SetPropertyValue("systemuserid", value); }
        }

        /// <summary>
        /// The language of the user's interface (an LCID, e.g. 1033).
        /// </summary>
        [AttributeLogicalName("uilanguageid")]
        public int? UILanguageId
        {
            get { return GetAttributeValue<int?>("uilanguageid"); }
            set { SetPropertyValue("uilanguageid", value); }
        }

        #endregion
    }
}
