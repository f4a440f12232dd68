using System.IO;
using BitFactory.Logging;
using Newtonsoft.Json;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// The local cache of CRM data kept next to the solution, so that it need not be downloaded again
    /// each time the solution is opened.
    /// </summary>
    [JsonObject]
    public class LocalCache : JsonFileBase
    {
        #region Public Static Methods

        /// <summary>
        /// Loads the cache. A missing file gives an empty cache; a damaged one throws, and the caller deletes it
        /// and loads again.
        /// </summary>
        public static T Load<T>(string fileName) where T : LocalCache, new()
        {
            if (!File.Exists(fileName))
            {
                AssemblyLogger.LogInfo("There is no local cache yet, starting an empty one: '{0}'", fileName);
                return new T { FileName = fileName };
            }
            return LoadInto(fileName, new T());
        }

        #endregion
    }
}
