// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// tool's internal service provider and parameters, which callers create by reflection to reach the default services.
using System;
using System.Collections.Generic;

namespace Microsoft.Crm.Services.Utility
{
    internal sealed class CrmSvcUtilParameters
    {
        internal CrmSvcUtilParameters()
        {
        }

        internal string ServiceContextName { get; set; } = "XrmServiceContext";
    }

    internal sealed class ServiceProvider : IServiceProvider
    {
        private Dictionary<Type, object> _services = new Dictionary<Type, object>();

        internal ServiceProvider()
        {
        }

        internal void InitializeServices(CrmSvcUtilParameters parameters)
        {
            _services[typeof(INamingService)] = new NamingService(parameters);
            _services[typeof(ICodeWriterFilterService)] = new CodeWriterFilterService();
            _services[typeof(ICodeGenerationService)] = new CodeGenerationService();
            _services[typeof(ICustomizeCodeDomService)] = new CustomizeCodeDomService();
            _services[typeof(IMetadataProviderService)] = new MetadataProviderService();
        }

        public object GetService(Type serviceType)
        {
            _services.TryGetValue(serviceType, out var service);
            return service;
        }
    }
}
