#pragma warning disable VSTHRD010

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BitFactory.Logging;
using EnvDTE;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.UI.Forms.Model;
using Solution = WelveLio.Common.ProxyClasses.Solution;

namespace WelveLio.UI.Forms.Model
{
    /// <summary>
    /// The kinds of solution component the form adds (CRM's componenttype values).
    /// </summary>
    public enum componenttype
    {
        Entity = 1,
        Attribute = 2
    }

    /// <summary>
    /// A component to add to a solution: its kind, id and name, and the options it brings along.
    /// </summary>
    public class ComponentImportModel
    {
        public componenttype ComponentType { get; set; }

        /// <summary>
        /// "Existing" for a component that is in CRM already.
        /// </summary>
        public string Type { get; set; }

        public string ID { get; set; }

        public string LogicalName { get; set; }

        public OptionMetadataCollection DependentComponents { get; set; }
    }
}

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The organization's service the items are listed with, the kinds of node the add button sorts the chosen
    /// items by, and putting the chosen entities into the solution.
    /// </summary>
    public partial class frmAddProjectItems
    {
        #region Member Variables

        private IOrganizationService service;

        #endregion

        #region Node Kinds

        private enum NodeType
        {
            Group,
            Resource,
            Entity,
            EntityItem,
            Attribute
        }

        private partial class DataNodeBase
        {
            public virtual NodeType NodeType => this is ResourceDataNode ? NodeType.Resource : NodeType.Group;
        }

        /// <summary>
        /// An entity chosen to be put into the solution by itself.
        /// </summary>
        private class CrmEntity : EntityMetadataNodeBase, ISolutionComponent
        {
            public CrmEntity(EntityMetadata metadata) : base(metadata.LogicalName, metadata, null, Common.eXrmToolkitFileType.Metadata)
            {
            }

            public override NodeType NodeType => NodeType.EntityItem;

            public Guid ComponentId => EntityMetadata.MetadataId.GetValueOrDefault();

            public string LogicalName => EntityMetadata.LogicalName;
        }

        /// <summary>
        /// An attribute of an entity (the parent record), whose options go into the solution with the entity.
        /// </summary>
        private class CRMEntityAttribute : DataNodeBase
        {
            public CRMEntityAttribute(AttributeMetadata attributeMetadata, EntityReference parentRecord) : base(attributeMetadata.LogicalName)
            {
                AttributeMetadata = attributeMetadata;
                ParentRecord = parentRecord;
            }

            public override NodeType NodeType => NodeType.Attribute;

            public AttributeMetadata AttributeMetadata { get; }

            public string EntityName => AttributeMetadata.EntityLogicalName;

            public EntityReference ParentRecord { get; }
        }

        /// <summary>
        /// The linked file a chosen item becomes.
        /// </summary>
        private static class VSElementHelper
        {
            public static FileBase CreateCrmFile(DataNodeBase item)
            {
                if (item.ExistingFile != null || !(item is ResourceDataNode resource))
                {
                    return item.ExistingFile;
                }
                FileBase file = FileBase.NewFile(resource.ResourceType);
                file.CrmId = (item as RecordDataNode)?.CRMEntity?.Id ?? Guid.Empty;
                return file;
            }
        }

        #endregion

        #region Private Methods

        private Task AddSolutionComponentsAsync(Solution solution, List<ComponentImportModel> components)
        {
            return AddSolutionComponentsAsync(solution.Name, components);
        }

        private Task AddSolutionComponentsAsync(CrmSolution solution, List<ComponentImportModel> components)
        {
            return AddSolutionComponentsAsync(solution.UniqueName, components);
        }

        /// <summary>
        /// Adds the components to the solution (the organization's solution handler reaching CRM the same way).
        /// </summary>
        private async Task AddSolutionComponentsAsync(string solutionUniqueName, List<ComponentImportModel> components)
        {
            _crmOrganization.SolutionHandler.ConnectionInfo = _connectionInfo;
            IOrganizationService organizationService = await _connectionInfo.CreateNewOrganizationServiceAsync();
            foreach (ComponentImportModel component in components)
            {
                AssemblyLogger.LogInfo("Adding the {0} '{1}' to the solution '{2}'.", component.ComponentType, component.LogicalName, solutionUniqueName);
                await organizationService.AddToSolutionAsync(solutionUniqueName, (int)component.ComponentType, Guid.Parse(component.ID));
            }
        }

        /// <summary>
        /// Shows the message in Visual Studio's status bar.
        /// </summary>
        private Task SetStatusBarMessageAsync(string message, bool highlight = false)
        {
            AssemblyLogger.LogInfo(message);
            StatusBar statusBar = XrmToolkit.Instance?.Application?.StatusBar;
            if (statusBar != null)
            {
                statusBar.Text = message;
                statusBar.Highlight(highlight);
            }
            return Task.CompletedTask;
        }

        #endregion
    }
}
