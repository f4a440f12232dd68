using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// The organisation's entity metadata as the sitemap editor and the entity security editor read it: the
    /// entities without their attributes and relationships, with their privileges.
    /// </summary>
    public partial class MetadataCache
    {
        #region Properties

        /// <summary>
        /// The entities last loaded (empty until they are).
        /// </summary>
        public List<EntityMetadata> EntityMetadatas { get; private set; } = new List<EntityMetadata>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the organisation's entities (their own properties and privileges) and keeps them.
        /// </summary>
        public async Task<List<EntityMetadata>> GetLiteEntityMetadatasAsync(IOrganizationService service, Version version)
        {
            AssemblyLogger.LogInfo("Loading the entity metadata of an organisation of version {0}", version);
            var request = new RetrieveAllEntitiesRequest { EntityFilters = EntityFilters.Entity | EntityFilters.Privileges, RetrieveAsIfPublished = true };
            var response = (RetrieveAllEntitiesResponse)await service.ExecuteAsync(request);
            EntityMetadatas = response.EntityMetadata.ToList();
            return EntityMetadatas;
        }

        #endregion
    }
}
