using System.Collections.Generic;
using System.Linq;
using Microsoft.Crm.Services.Utility;
using Microsoft.Xrm.Sdk.Metadata;
using UtilitySdkMessage = Microsoft.Crm.Services.Utility.SdkMessage;

namespace WelveLio.CodeGeneration.CrmSvcUtil
{
    /// <summary>
    /// The metadata CrmSvcUtil's services generate from, held in memory instead of read from the organization.
    /// </summary>
    public class OrganizationMetadata : IOrganizationMetadata
    {
        #region Constructors

        /// <param name="entities">Entities to generate from.</param>
        /// <param name="sdkMessages">The organization's SDK messages (sdkmessage records).</param>
        public OrganizationMetadata(List<EntityMetadata> entities, List<WelveLio.Common.ProxyClasses.SdkMessage> sdkMessages)
            : this(entities, (sdkMessages ?? new List<WelveLio.Common.ProxyClasses.SdkMessage>()).Select(m => new UtilitySdkMessage(m.Id, m.Name, false)).ToList())
        {
        }

        public OrganizationMetadata(List<EntityMetadata> entities, List<UtilitySdkMessage> sdkMessages)
        {
            Entities = (entities ?? new List<EntityMetadata>()).ToArray();
            Messages = new SdkMessages((sdkMessages ?? new List<UtilitySdkMessage>()).GroupBy(m => m.Id).ToDictionary(g => g.Key, g => g.First()));
        }

        #endregion

        #region IOrganizationMetadata Members

        public EntityMetadata[] Entities { get; }

        /// <summary>
        /// None of its own: the option sets come with the entities' attributes.
        /// </summary>
        public OptionSetMetadataBase[] OptionSets { get; } = new OptionSetMetadataBase[0];

        public SdkMessages Messages { get; }

        #endregion
    }
}
