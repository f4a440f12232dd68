/*
 * Before each save, checks the cache file out of source control through the IDE automation object
 * when the file is under source control but not yet checked out; any exception in that step is
 * logged and swallowed.
 */
using BitFactory.Logging;
using EnvDTE80;
using Newtonsoft.Json;
using System;

namespace WelveLio.Caching
{
    [JsonObject]
    public class LocalCache : Common.Caching.LocalCache
    {
        private DTE2 _application;

        /// <summary>
        /// Leaves _application null, so the checkout step in OnBeforeSave throws inside its try and
        /// is only logged.
        /// </summary>
        public LocalCache() {}

        public LocalCache(DTE2 application) : base() {
            _application = application;
        }
        
        protected override void OnBeforeSave()
        {
            base.OnBeforeSave();

            try {
                var sourceControl = _application.SourceControl;
                if (sourceControl.IsItemUnderSCC(FileName) && !sourceControl.IsItemCheckedOut(FileName)) {
                    AssemblyLogger.LogInfo($"Checking out file from source control: '{FileName}'");
                    sourceControl.CheckOutItem(FileName);
                }
            } 
            catch (Exception ex) {
                AssemblyLogger.LogInfo($"There was an error checking out the file from source control: '{FileName}'");
                AssemblyLogger.LogException(ex);
            }
        }
        
        /// <summary>
        /// Hides the base Load so callers get this type.
        /// </summary>
        public static new LocalCache Load(string fileName)
        {
            return Load<LocalCache>(fileName);
        }
    }
}
