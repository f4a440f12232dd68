using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.CodeGeneration.ProxyClass;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using LocalCache = WelveLio.Caching.LocalCache;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The CRM data cached for the organization the solution is connected to: its entity metadata (kept in the
    /// local cache file next to the solution) and the messages, message filters and users that plug-in steps are
    /// registered with. Tells <see cref="DataLoading"/> and <see cref="DataLoaded"/> around a load from CRM.
    /// </summary>
    public partial class CacheController
    {
        #region Member Variables

        private readonly SynchronizationContext _synchronizationContext;
        private ConnectionInfo _connectionInfo;

        #endregion

        #region Events

        public event EventHandler DataLoading;

        public event EventHandler DataLoaded;

        #endregion

        #region Constructors

        /// <param name="synchronizationContext">The UI's, on which the events are raised.</param>
        public CacheController(SynchronizationContext synchronizationContext)
        {
            _synchronizationContext = synchronizationContext;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The local cache file of the open solution, once loaded.
        /// </summary>
        public LocalCache LocalCacheFile { get; private set; }

        /// <summary>
        /// The cache of the organization connected to; an empty one, kept in memory only, before any is loaded.
        /// </summary>
        public OrganizationCache OrganizationCache { get; private set; } = new OrganizationCache();

        /// <summary>
        /// The cached entity metadata of the organization connected to.
        /// </summary>
        public List<EntityMetadata> EntityMetadatas => OrganizationCache.MetadataCache.EntityMetadatas;

        #endregion

        #region Loading and Unloading

        /// <summary>
        /// Loads the local cache file of the solution (checked out of source control when it is saved).
        /// </summary>
        public void LoadCache(string filePath)
        {
            LocalCacheFile = LocalCache.Load(filePath, new LocalCache(_application));
        }

        /// <summary>
        /// Downloads the organization's metadata, messages and message filters into its cache, and saves the
        /// local cache file.
        /// </summary>
        public async Task LoadCachedDataForOrganizationAsync(ConnectionInfo connectionInfo)
        {
            Raise(DataLoading);
            try
            {
                _connectionInfo = connectionInfo;
                OrganizationCache = LocalCacheFile?.GetOrganizationCache(connectionInfo.OrganizationURL) ?? new OrganizationCache { OrganizationURL = connectionInfo.OrganizationURL };

                IOrganizationService service = await connectionInfo.CreateNewOrganizationServiceAsync();
                await OrganizationCache.MetadataCache.RefreshLiteEntityMetadatasAsync(service, await GetOrganizationVersionAsync(service));
                await LoadSdkMessagesAsync(service, false);
                await LoadSdkMessageFiltersAsync(service, false);

                if (LocalCacheFile != null)
                {
                    await LocalCacheFile.SaveAsync();
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error loading the data of the organization into the cache.");
            }
            finally
            {
                Raise(DataLoaded);
            }
        }

        /// <summary>
        /// Forgets the cache of the solution being closed or unlinked.
        /// </summary>
        public void UnloadCurrent()
        {
            _connectionInfo = null;
            LocalCacheFile = null;
            OrganizationCache = new OrganizationCache();
        }

        #endregion

        #region Metadata

        /// <summary>
        /// The organization's entities, from the cache (retrieved from CRM when none are cached yet).
        /// </summary>
        public async Task<List<EntityMetadata>> LoadLiteMetadatasAsync(IOrganizationService service)
        {
            if (EntityMetadatas.Count > 0)
            {
                return EntityMetadatas;
            }
            service = await GetServiceAsync(service);
            return await OrganizationCache.MetadataCache.GetLiteEntityMetadatasAsync(service, await GetOrganizationVersionAsync(service));
        }

        /// <summary>
        /// Puts the entities (with their attributes) in the cache in place of the ones cached.
        /// </summary>
        public void AddOrUpdateMetataInCache(List<EntityMetadata> entityMetadatas)
        {
            OrganizationCache.MetadataCache.AddOrUpdate(entityMetadatas);
        }

        /// <summary>
        /// The entity with its attributes: from the cache when it was loaded in full, else from CRM.
        /// </summary>
        public async Task<EntityMetadata> LoadEntityMetadataAsync(string entityLogicalName, IOrganizationService service)
        {
            EntityMetadata cached = EntityMetadatas.FirstOrDefault(m => m.LogicalName == entityLogicalName);
            return cached?.Attributes != null ? cached : await LoadEntityMetadataFromCrmAsync(entityLogicalName, service);
        }

        public EntityMetadata LoadEntityMetadata(string entityLogicalName, IOrganizationService service)
        {
            return Task.Run(() => LoadEntityMetadataAsync(entityLogicalName, service)).Result;
        }

        /// <summary>
        /// Retrieves the entity with its attributes from CRM and caches it.
        /// </summary>
        public async Task<EntityMetadata> LoadEntityMetadataFromCrmAsync(string entityLogicalName, IOrganizationService service)
        {
            await LoadEntityMetadatasFromCrmAsync(new[] { entityLogicalName }, service);
            return EntityMetadatas.FirstOrDefault(m => m.LogicalName == entityLogicalName);
        }

        /// <summary>
        /// Retrieves the entities with their attributes from CRM and caches them.
        /// </summary>
        public async Task LoadEntityMetadatasFromCrmAsync(string[] entityLogicalNames, IOrganizationService service)
        {
            service = await GetServiceAsync(service);
            List<EntityMetadata> metadatas = await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, await GetOrganizationVersionAsync(service), false, entityLogicalNames);
            AddOrUpdateMetataInCache(metadatas);
        }

        #endregion

        #region Plug-in Registration

        /// <summary>
        /// The public messages, by name.
        /// </summary>
        public async Task<List<SdkMessage>> LoadSdkMessagesAsync(IOrganizationService service, bool useCache)
        {
            if (!useCache || OrganizationCache.SdkMessages == null)
            {
                service = await GetServiceAsync(service);
                OrganizationCache.SdkMessages = await service.Queryable<SdkMessage>("sdkmessageid", "name")
                    .Where(m => m.GetAttributeValue<bool>("isprivate") == false)
                    .OrderBy(m => m.Name)
                    .ToListAsync();
            }
            return OrganizationCache.SdkMessages;
        }

        /// <summary>
        /// The message filters (message and entities) that plug-in steps may be registered on.
        /// </summary>
        public async Task<List<SdkMessageFilter>> LoadSdkMessageFiltersAsync(IOrganizationService service, bool useCache)
        {
            if (!useCache || OrganizationCache.SdkMessageFilters == null)
            {
                service = await GetServiceAsync(service);
                OrganizationCache.SdkMessageFilters = await service.Queryable<SdkMessageFilter>("sdkmessagefilterid", "sdkmessageid", "primaryobjecttypecode", "secondaryobjecttypecode")
                    .Where(f => f.GetAttributeValue<bool>("iscustomprocessingstepallowed") == true)
                    .ToListAsync();
            }
            return OrganizationCache.SdkMessageFilters;
        }

        /// <summary>
        /// The enabled users, by full name, that a step may run as.
        /// </summary>
        public async Task<List<User>> LoadUsersAsync(IOrganizationService service)
        {
            if (OrganizationCache.Users == null)
            {
                service = await GetServiceAsync(service);
                OrganizationCache.Users = await service.Queryable<User>("systemuserid", "fullname", "domainname")
                    .Where(u => u.GetAttributeValue<bool>("isdisabled") == false)
                    .OrderBy(u => u.FullName)
                    .ToListAsync();
            }
            return OrganizationCache.Users;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The service given, else a new one for the organization the cache was loaded for.
        /// </summary>
        private async Task<IOrganizationService> GetServiceAsync(IOrganizationService service)
        {
            if (service != null)
            {
                return service;
            }
            if (_connectionInfo == null)
            {
                throw new InvalidOperationException("The cache has no organization to retrieve the data from: connect to an organization first.");
            }
            return await _connectionInfo.CreateNewOrganizationServiceAsync();
        }

        private async Task<Version> GetOrganizationVersionAsync(IOrganizationService service)
        {
            if (OrganizationCache.OrganizationVersion == null)
            {
                OrganizationCache.OrganizationVersion = await CrmHelper.GetOrganizationVersionAsync(service);
            }
            return OrganizationCache.OrganizationVersion;
        }

        /// <summary>
        /// Raises the event on the synchronization context the controller was made on (the UI's).
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler == null)
            {
                return;
            }
            if (_synchronizationContext == null || _synchronizationContext == SynchronizationContext.Current)
            {
                handler(this, EventArgs.Empty);
            }
            else
            {
                _synchronizationContext.Send(state => handler(this, EventArgs.Empty), null);
            }
        }

        #endregion
    }
}
