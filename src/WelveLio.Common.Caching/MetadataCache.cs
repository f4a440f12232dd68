using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Newtonsoft.Json;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// The entity metadata of one organization: every entity without its attributes ("lite"), and the entities
    /// whose attributes were loaded in full. Kept in the local cache file as the SDK's own XML.
    /// </summary>
    public class MetadataCache
    {
        #region Properties

        [JsonConverter(typeof(DataContractXmlConverter))]
        public List<EntityMetadata> EntityMetadatas { get; set; } = new List<EntityMetadata>();

        #endregion

        #region Public Methods

        /// <summary>
        /// The entities of the organization; retrieved from CRM (without attributes) when none are cached yet.
        /// </summary>
        public async Task<List<EntityMetadata>> GetLiteEntityMetadatasAsync(IOrganizationService service, Version version)
        {
            if (EntityMetadatas.Count == 0 && service != null)
            {
                await RefreshLiteEntityMetadatasAsync(service, version);
            }
            return EntityMetadatas;
        }

        /// <summary>
        /// Retrieves the entities from CRM again. An entity whose attributes were loaded keeps them.
        /// </summary>
        public async Task RefreshLiteEntityMetadatasAsync(IOrganizationService service, Version version)
        {
            AssemblyLogger.LogInfo("Retrieving the entity metadata of CRM {0}...", version);
            var request = new RetrieveAllEntitiesRequest { EntityFilters = EntityFilters.Entity | EntityFilters.Privileges, RetrieveAsIfPublished = true };
            var response = (RetrieveAllEntitiesResponse)await service.ExecuteAsync(request);

            List<EntityMetadata> fullyLoaded = EntityMetadatas.Where(m => m.Attributes != null).ToList();
            EntityMetadatas = response.EntityMetadata.ToList();
            AddOrUpdate(fullyLoaded);
        }

        /// <summary>
        /// Puts the entities in the cache in place of the ones with the same logical name.
        /// </summary>
        public void AddOrUpdate(IEnumerable<EntityMetadata> entityMetadatas)
        {
            foreach (EntityMetadata metadata in entityMetadatas.Where(m => m != null))
            {
                int index = EntityMetadatas.FindIndex(m => m.LogicalName == metadata.LogicalName);
                if (index < 0)
                {
                    EntityMetadatas.Add(metadata);
                }
                else
                {
                    EntityMetadatas[index] = metadata;
                }
            }
        }

        #endregion

        #region DataContractXmlConverter

        /// <summary>
        /// Writes the metadata as the XML the SDK's data contracts give it (the metadata classes have no public
        /// setters for JSON to fill), and reads it back.
        /// </summary>
        private sealed class DataContractXmlConverter : JsonConverter
        {
            private static readonly DataContractSerializer _serializer = new DataContractSerializer(typeof(List<EntityMetadata>),
                new DataContractSerializerSettings { DataContractResolver = new KnownTypesResolver() });

            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(List<EntityMetadata>);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                using (var text = new StringWriter())
                {
                    using (XmlWriter xml = XmlWriter.Create(text))
                    {
                        _serializer.WriteObject(xml, value);
                    }
                    writer.WriteValue(text.ToString());
                }
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                var xmlText = reader.Value as string;
                if (string.IsNullOrEmpty(xmlText))
                {
                    return new List<EntityMetadata>();
                }
                using (XmlReader xml = XmlReader.Create(new StringReader(xmlText)))
                {
                    return (List<EntityMetadata>)_serializer.ReadObject(xml);
                }
            }
        }

        #endregion
    }
}
