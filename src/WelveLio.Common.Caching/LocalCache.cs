using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using Newtonsoft.Json;
using SolutionsLegacy = PRINETOR.CrmSolutionManager.Legacy.Helpers;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// The local cache of CRM data kept next to the solution, so that it need not be downloaded again
    /// each time the solution is opened.
    /// </summary>
    [JsonObject]
    public class LocalCache : JsonFileBase
    {
        #region Properties

        /// <summary>
        /// The cached data of each organization the solution was connected to.
        /// </summary>
        public List<OrganizationCache> OrganizationCaches { get; set; } = new List<OrganizationCache>();

        #endregion

        #region Public Methods

        /// <summary>
        /// The cache of the organization at the URL (case and a trailing slash do not matter), added when there is none.
        /// </summary>
        public OrganizationCache GetOrganizationCache(string organizationUrl)
        {
            string url = SolutionsLegacy.FileHelper.FormatURL(organizationUrl);
            OrganizationCache cache = OrganizationCaches.FirstOrDefault(c => SolutionsLegacy.FileHelper.FormatURL(c.OrganizationURL) == url);
            if (cache == null)
            {
                cache = new OrganizationCache { OrganizationURL = organizationUrl };
                OrganizationCaches.Add(cache);
            }
            return cache;
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Loads the cache. A missing file gives an empty cache; a damaged one throws, and the caller deletes it
        /// and loads again.
        /// </summary>
        public static T Load<T>(string fileName) where T : LocalCache, new()
        {
            return Load(fileName, new T());
        }

        /// <summary>
        /// Loads the cache into <paramref name="cache"/> (which stays empty when there is no file yet).
        /// </summary>
        public static T Load<T>(string fileName, T cache) where T : LocalCache
        {
            if (!File.Exists(fileName))
            {
                AssemblyLogger.LogInfo("There is no local cache yet, starting an empty one: '{0}'", fileName);
                cache.FileName = fileName;
                return cache;
            }
            return LoadInto(fileName, cache);
        }

        #endregion
    }
}
