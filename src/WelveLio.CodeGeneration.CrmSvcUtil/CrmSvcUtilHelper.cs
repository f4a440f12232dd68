/*
 * Builds the CrmSvcUtil code generation service container through reflection, then serves as its
 * metadata provider and runs single-output generation jobs. The constructor trims and deduplicates
 * the entity metadata, creates the non-public ServiceProvider, initializes it and keeps both a
 * reference to its internal service dictionary and the original naming and filter services. Each
 * generation method with a body overwrites four entries in that live dictionary with custom
 * naming, filter and CodeDOM customization services, then asks the code generation service to
 * write one file. Entries left by one call stay in place until the next call replaces them.
 */
using Microsoft.Crm.Services.Utility;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EntityMetadata = Microsoft.Xrm.Sdk.Metadata.EntityMetadata;
using SdkMessage = WelveLio.Common.ProxyClasses.SdkMessage;

namespace WelveLio.CodeGeneration.CrmSvcUtil
{
    /// <summary>
    /// Drives the CrmSvcUtil code generation services.
    /// </summary>
    /// <seealso cref="Microsoft.Crm.Services.Utility.IMetadataProviderService" />
    public class CrmSvcUtilHelper : IMetadataProviderService
    {
        private IOrganizationMetadata _organizationMetadata;
        private IProxyClassGlobalOptions _proxyClassGlobalpreferences;

        private Dictionary<Type, object> _services;
        private eProgrammingLanguage _language;
        private INamingService _defaultNamingService;
        private ICodeWriterFilterService _defaultFilterService;
        private IServiceProvider _serviceProvider;

        //############################################ Constructor ############################################

        /// <summary>
        /// Helper for CrmSvcUtil
        /// </summary>
        /// <param name="entityMetadatas">List of entity metadata</param>
        /// <param name="sdkMessages">SDK messages</param>
        /// <param name="language">Programming language</param>
        /// <param name="preferences">Proxy class preferences</param>
        public CrmSvcUtilHelper(List<EntityMetadata> entityMetadatas, List<SdkMessage> sdkMessages, eProgrammingLanguage language, IProxyClassGlobalOptions preferences)
        {
            // Drops entities whose attribute or relationship collections are null, or that have
            // any attribute with a blank logical name, then keeps only the first entity for each
            // logical name. For example, two entries both named "account" become one.
            entityMetadatas = entityMetadatas.Where(e => e.Attributes != null)
                                             .Where(e => e.ManyToManyRelationships != null)
                                             .Where(e => e.OneToManyRelationships != null)
                                             .Where(e => !e.Attributes.Any(a => string.IsNullOrWhiteSpace(a.LogicalName)))
                                             .GroupBy(e => e.LogicalName)
                                             .Select(e => e.First()).ToList();

            // This single metadata object is what LoadMetadata returns and what every Write call
            // receives, so all jobs see the same filtered entity set.
            _organizationMetadata = new OrganizationMetadata(entityMetadatas, sdkMessages);
            _proxyClassGlobalpreferences = preferences;

            _language = language;
            var servicesAssembly = typeof(ICodeGenerationService).Assembly;
            var types = servicesAssembly?.GetTypes();
            // The ServiceProvider type is found by its simple name in the assembly that defines
            // ICodeGenerationService, because it is not reachable as a public type.
            var serviceProviderType = types?.Where(t => t.Name == "ServiceProvider").FirstOrDefault();
            if (serviceProviderType != null)
            {
                // The instance is made with a parameterless constructor, and the non-public flags
                // let that constructor be used; the result becomes null if the object is not an
                // IServiceProvider.
                _serviceProvider = servicesAssembly.CreateInstance(serviceProviderType.FullName, true, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance | BindingFlags.Public, null, new object[] { }, null, null) as IServiceProvider;
                // If no CrmSvcUtilParameters type is found, FirstOrDefault yields null and
                // Activator.CreateInstance throws, so construction fails here.
                var param = Activator.CreateInstance(types?.Where(t => t.Name == "CrmSvcUtilParameters").FirstOrDefault(), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { }, null);
                // InitializeServices fills the provider with its default services, so it must run
                // before the dictionary and the default services are read below.
                serviceProviderType.GetMethod("InitializeServices", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public).Invoke(_serviceProvider, new object[] { param });

                var fieldName = "_services";
                var fieldFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
                var fieldInfo = serviceProviderType.GetField(fieldName, fieldFlags);
                // The private dictionary is read directly so later assignments to its keys change
                // what GetService returns. If the field is not found, fieldInfo is null and
                // GetValue throws.
                _services = fieldInfo.GetValue(_serviceProvider) as Dictionary<Type, object>;
                // The defaults are captured once, before any replacement. The wrapper services
                // built later delegate to these originals rather than to wrappers from an earlier
                // call.
                _defaultNamingService = _serviceProvider.GetService(typeof(INamingService)) as INamingService;
                _defaultFilterService = _serviceProvider.GetService(typeof(ICodeWriterFilterService)) as ICodeWriterFilterService;
            }
            else
            {
                // Construction stops here if the assembly has no type named ServiceProvider.
                throw new Exception("Unable to find ServiceProvider type.");
            }
        }

        #region Properties

        private IServiceProvider ServiceProvider
        {
            get { return _serviceProvider; }
        }

        #endregion Properties

        /// <summary>
        /// Generates the class for specified entity
        /// </summary>
        /// <param name="proxyClassGenerationSettings">The proxy class generation settings.</param>
        /// <param name="existingClassNames">The existing class names.</param>
        /// <param name="entityLogicalName">The logical name of the entity for which to generate class.</param>
        /// <param name="nameSpace">The name space.</param>
        /// <param name="outputFile">The output file.</param>
        public void GenerateClass(IProxyClassGenerationSettings proxyClassGenerationSettings, Dictionary<string, string> existingClassNames, string entityLogicalName, string nameSpace, string outputFile)
        {
            new OrganizationMetadata(_organizationMetadata.Entities.Where(e => e.LogicalName == entityLogicalName).ToList(), _organizationMetadata.Messages.MessageCollection.Values.ToList());
            // Registering this instance makes LoadMetadata the metadata source for the writer.
            _services[typeof(IMetadataProviderService)] = this;
            // NamingService's GetNameForEntity adds a name for each unseen entity to
            // existingClassNames, so the caller's dictionary can grow during this call.
            _services[typeof(INamingService)] = new NamingService(_defaultNamingService, _language, existingClassNames, proxyClassGenerationSettings);
            // Only this one entity is listed, and with skipListedClasses false the listed entity
            // is the one to be handled rather than skipped.
            _services[typeof(ICodeWriterFilterService)] = new Entity.CodeWriterFilterService(new List<string>() { entityLogicalName }, existingClassNames.Keys.ToList(), _serviceProvider, _defaultFilterService, skipListedClasses: false);
            _services[typeof(ICustomizeCodeDomService)] = new Entity.CustomizeCodeDomService(_language, new List<string>() { entityLogicalName });

            var cs = ServiceProvider.GetService(typeof(ICodeGenerationService)) as ICodeGenerationService;
            // Any language other than CSharp is passed as "VB".
            cs.Write(_organizationMetadata, _language == eProgrammingLanguage.CSharp ? "CS" : "VB", outputFile, nameSpace, ServiceProvider);
        }

        /// <summary>
        /// Generates service context classes.
        /// </summary>
        /// <param name="proxyClassGenerationSettings">The proxy class generation settings.</param>
        /// <param name="existingClassNames">The existing class names.</param>
        /// <param name="nameSpace">The name space.</param>
        /// <param name="outputFile">The output file.</param>
        public void GenerateServiceContext(IProxyClassGenerationSettings proxyClassGenerationSettings, Dictionary<string, string> existingClassNames, string nameSpace, string outputFile)
        {
            // Only entities whose logical names already have class names in existingClassNames
            // take part in the context.
            var entities = _organizationMetadata.Entities.Where(e => existingClassNames.Keys.Contains(e.LogicalName)).ToList();
            new OrganizationMetadata(entities, _organizationMetadata.Messages.MessageCollection.Values.ToList());

            _services[typeof(IMetadataProviderService)] = this;
            // The configured service context name is passed on; NamingService returns it when it
            // is non-empty and otherwise falls back to the default name.
            _services[typeof(INamingService)] = new NamingService(_defaultNamingService, _language, existingClassNames, proxyClassGenerationSettings, _proxyClassGlobalpreferences.ServiceContextName);
            // Unlike GenerateClass, skipListedClasses is true here.
            _services[typeof(ICodeWriterFilterService)] = new Entity.CodeWriterFilterService(entities.Select(e => e.LogicalName).ToList(), existingClassNames.Keys.ToList(), _serviceProvider, _defaultFilterService, skipListedClasses: true);
            _services[typeof(ICustomizeCodeDomService)] = new CrmServiceContext.CustomizeCodeDomService(_language);

            var cs = ServiceProvider.GetService(typeof(ICodeGenerationService)) as ICodeGenerationService;
            cs.Write(_organizationMetadata, _language == eProgrammingLanguage.CSharp ? "CS" : "VB", outputFile, nameSpace, ServiceProvider);
        }

        /// <summary>
        /// Generates the enums.
        /// </summary>
        /// <param name="proxyClassGenerationSettings">The proxy class generation settings.</param>
        /// <param name="existingClassNames">The existing class names.</param>
        /// <param name="nameSpace">The name space.</param>
        /// <param name="outputFile">The output file.</param>
        public void GenerateEnums(IProxyClassGenerationSettings proxyClassGenerationSettings, Dictionary<string, string> existingClassNames, string nameSpace, string outputFile)
        {
            var entities = _organizationMetadata.Entities.Where(e => existingClassNames.Keys.Contains(e.LogicalName)).ToList();
            new OrganizationMetadata(entities, _organizationMetadata.Messages.MessageCollection.Values.ToList());

            _services[typeof(IMetadataProviderService)] = this;
            _services[typeof(INamingService)] = new NamingService(_defaultNamingService, _language, existingClassNames, proxyClassGenerationSettings, _proxyClassGlobalpreferences.ServiceContextName);
            // The enum filter gets the same entity list as the service context, and its last
            // argument is false.
            _services[typeof(ICodeWriterFilterService)] = new Enums.CodeWriterFilterService(entities.Select(e => e.LogicalName).ToList(), existingClassNames.Keys.ToList(), _serviceProvider, _defaultFilterService, false);
            _services[typeof(ICustomizeCodeDomService)] = new Enums.CustomizeCodeDomService();

            var cs = ServiceProvider.GetService(typeof(ICodeGenerationService)) as ICodeGenerationService;
            cs.Write(_organizationMetadata, _language == eProgrammingLanguage.CSharp ? "CS" : "VB", outputFile, nameSpace, ServiceProvider);
        }


        /// <summary>
        /// Generates the specified custom action.
        /// </summary>
        /// <param name="proxyClassGenerationSettings">The proxy class generation settings.</param>
        /// <param name="existingCustomActionNames">The existing custom action names.</param>
        /// <param name="customActionName">Name of the custom action.</param>
        /// <param name="nameSpace">The name space.</param>
        /// <param name="outputFile">The output file.</param>
        public void GenerateCustomAction(IProxyClassGenerationSettings proxyClassGenerationSettings, Dictionary<string, string> existingCustomActionNames, string customActionName, string nameSpace, string outputFile)
        {
        }

        /// <summary>
        /// Loads the metadata.
        /// </summary>
        /// <returns>organization metadata</returns>
        public IOrganizationMetadata LoadMetadata()
        {
            // The full constructor-filtered metadata is returned; what differs between jobs is the
            // entity lists handed to the filter and customization services.
            return this._organizationMetadata;
        }
    }
}
