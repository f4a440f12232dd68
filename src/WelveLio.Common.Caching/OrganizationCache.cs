using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// What is cached of one organization: its metadata, kept in the local cache file, and the messages, message
    /// filters and users of plug-in step registration, kept while Visual Studio runs.
    /// </summary>
    public class OrganizationCache
    {
        #region Properties

        public string OrganizationURL { get; set; }

        public MetadataCache MetadataCache { get; set; } = new MetadataCache();

        [JsonIgnore]
        public Version OrganizationVersion { get; set; }

        [JsonIgnore]
        public List<SdkMessage> SdkMessages { get; set; }

        [JsonIgnore]
        public List<SdkMessageFilter> SdkMessageFilters { get; set; }

        [JsonIgnore]
        public List<User> Users { get; set; }

        #endregion
    }
}
