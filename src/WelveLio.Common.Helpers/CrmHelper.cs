using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// CRM work on the linked items: downloads a record as its early-bound class, publishes web resources and an
    /// entity's customizations, checks and adds solution components, and reads the organisation's details.
    /// </summary>
    public static class CrmHelper
    {
        #region Member Variables

        /// <summary>
        /// Error code of CRM's fault for a record that does not exist.
        /// </summary>
        private const int DoesNotExistErrorCode = -2147220969;

        /// <summary>
        /// Solutions that every component is part of already.
        /// </summary>
        private static readonly string[] _systemSolutions = { "Default", "Active", "Basic" };

        /// <summary>
        /// The early-bound classes by the logical name of their entity.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> _proxyTypes = new Lazy<Dictionary<string, Type>>(() =>
            GetLoadableTypes(typeof(BaseProxyClass).Assembly)
                .Where(type => typeof(BaseProxyClass).IsAssignableFrom(type) && !type.IsAbstract && type.GetCustomAttribute<EntityLogicalNameAttribute>() != null)
                .GroupBy(type => type.GetCustomAttribute<EntityLogicalNameAttribute>().LogicalName)
                .ToDictionary(group => group.Key, group => group.First()));

        #endregion

        #region Records

        /// <summary>
        /// Retrieves the record with all its columns as its early-bound class; null when it no longer exists.
        /// </summary>
        /// <exception cref="NotSupportedException">The program has no class for the record's entity.</exception>
        public static async Task<BaseProxyClass> DownloadEntityFromCRMAsync(IOrganizationService service, EntityReference reference)
        {
            if (!_proxyTypes.Value.TryGetValue(reference.LogicalName, out Type proxyType))
            {
                throw new NotSupportedException($"Records of '{reference.LogicalName}' cannot be downloaded.");
            }

            Entity entity;
            try
            {
                entity = await Task.Run(() => service.Retrieve(reference.LogicalName, reference.Id, new ColumnSet(true)));
            }
            catch (FaultException<OrganizationServiceFault> fault) when (fault.Detail?.ErrorCode == DoesNotExistErrorCode)
            {
                AssemblyLogger.LogError($"The {reference.LogicalName} {reference.Id} no longer exists in CRM: {fault.Detail.Message}");
                return null;
            }

            return proxyType.IsInstanceOfType(entity)
                ? (BaseProxyClass)entity
                : (BaseProxyClass)typeof(Entity).GetMethod(nameof(Entity.ToEntity)).MakeGenericMethod(proxyType).Invoke(entity, null);
        }

        #endregion

        #region Publishing

        /// <summary>
        /// True when a kind of file is published with <see cref="PublishWebResourceAsync"/>: the web resources.
        /// </summary>
        public static bool IsValidComponentToPublish(eXrmToolkitFileType fileType)
        {
            return fileType.GetWebResourceType() != null;
        }

        /// <summary>
        /// Publishes the web resource.
        /// </summary>
        public static Task PublishWebResourceAsync(IOrganizationService service, Guid webResourceId)
        {
            return PublishXmlAsync(service, $"<webresources><webresource>{webResourceId:B}</webresource></webresources>");
        }

        /// <summary>
        /// Publishes the customizations of the entity (its forms, views and charts); nothing without an entity.
        /// </summary>
        public static Task PublishEntityAsync(IOrganizationService service, string entityLogicalName)
        {
            if (string.IsNullOrWhiteSpace(entityLogicalName))
            {
                AssemblyLogger.LogInfo("Nothing to publish: no entity was named.");
                return Task.CompletedTask;
            }
            return PublishXmlAsync(service, $"<entities><entity>{System.Security.SecurityElement.Escape(entityLogicalName)}</entity></entities>");
        }

        #endregion

        #region Solutions

        /// <summary>
        /// True when the component can be added to the solution: there is a component type, the solution is
        /// not one that holds every component (Default), it exists unmanaged, and the component is not in it yet.
        /// </summary>
        public static async Task<bool> IsValidSolutionAndComponentTypeForUploadToCRM(IOrganizationService service,
            SolutionComponent.eComponentType? componentType, Guid componentId, CrmSolution solution)
        {
            if (!componentType.HasValue || componentId == Guid.Empty || string.IsNullOrEmpty(solution?.UniqueName) ||
                _systemSolutions.Contains(solution.UniqueName, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }

            string uniqueName = solution.UniqueName;
            Solution record = await service.Queryable<Solution>("uniquename", "ismanaged").Where(s => s.Name == uniqueName).FirstOrDefaultAsync();
            if (record == null || record.GetAttributeValue<bool>("ismanaged"))
            {
                AssemblyLogger.LogInfo("The solution {0} cannot take components: it does not exist or is managed.", uniqueName);
                return false;
            }

            Guid solutionId = record.Id;
            SolutionComponent existing = await service.Queryable<SolutionComponent>("objectid")
                .Where(c => c.Solution.Id == solutionId && c.Regarding == componentId).FirstOrDefaultAsync();
            return existing == null;
        }

        /// <summary>
        /// Adds the item of the linked file to the solution; nothing when it is no solution component.
        /// </summary>
        public static Task AddFileToSolutionAsync(IOrganizationService service, Guid componentId, SolutionComponent.eComponentType? componentType, string solutionUniqueName)
        {
            if (!componentType.HasValue)
            {
                AssemblyLogger.LogInfo("The item {0} is no solution component and is not added to {1}.", componentId, solutionUniqueName);
                return Task.CompletedTask;
            }
            return service.AddToSolutionAsync(solutionUniqueName, (int)componentType.Value, componentId);
        }

        #endregion

        #region Organisation

        /// <summary>
        /// The organisation's record: its name and the version of CRM it was created with.
        /// </summary>
        public static Task<Organization> GetOrganizationDetailsAsync(IOrganizationService service)
        {
            return service.Queryable<Organization>("name", "initialversion").FirstOrDefaultAsync();
        }

        /// <summary>
        /// The version of CRM the organisation runs.
        /// </summary>
        public static async Task<Version> GetOrganizationVersionAsync(IOrganizationService service)
        {
            var response = (RetrieveVersionResponse)await service.ExecuteAsync(new RetrieveVersionRequest());
            return new Version(response.Version);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The assembly's types, less those whose dependencies cannot be loaded here.
        /// </summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null);
            }
        }

        /// <summary>
        /// Publishes the components the XML names (the content of &lt;importexportxml&gt;).
        /// </summary>
        private static async Task PublishXmlAsync(IOrganizationService service, string componentsXml)
        {
            AssemblyLogger.LogInfo("Publishing {0}", componentsXml);
            await service.ExecuteAsync(new PublishXmlRequest { ParameterXml = $"<importexportxml>{componentsXml}</importexportxml>" });
        }

        #endregion
    }
}
