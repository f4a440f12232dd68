using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;
using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// An entity that is put in the organization's solution by itself (not as the record of a linked file).
    /// </summary>
    public interface ISolutionComponent
    {
        /// <summary>
        /// The entity's metadata id.
        /// </summary>
        Guid ComponentId { get; }

        string LogicalName { get; }
    }

    public partial class CrmOrganization
    {
        #region Member Variables

        private SolutionComponentHandler _solutionHandler;

        #endregion

        #region Properties

        /// <summary>
        /// The entities waiting to be added to the selected solution and published.
        /// </summary>
        [JsonIgnore]
        public SolutionComponentHandler SolutionHandler => _solutionHandler ?? (_solutionHandler = new SolutionComponentHandler(this));

        #endregion
    }

    /// <summary>
    /// Collects the entities to put in the organization's selected solution and then adds and publishes them at
    /// once ("compiles" the solution).
    /// </summary>
    public class SolutionComponentHandler
    {
        #region Member Variables

        private readonly CrmOrganization _organization;
        private readonly List<ISolutionComponent> _components = new List<ISolutionComponent>();

        #endregion

        #region Constructors

        public SolutionComponentHandler(CrmOrganization organization)
        {
            _organization = organization;
        }

        #endregion

        #region Properties

        /// <summary>
        /// How CRM is reached when the entities are sent.
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        #endregion

        #region Public Methods

        public void AddSolutionComponent(ISolutionComponent component)
        {
            if (!_components.Any(c => c.ComponentId == component.ComponentId))
            {
                _components.Add(component);
            }
        }

        /// <summary>
        /// Adds the collected entities to the selected solution and publishes them; nothing when none were
        /// collected.
        /// </summary>
        public async Task SendCompileRequest()
        {
            if (_components.Count == 0)
            {
                return;
            }
            if (ConnectionInfo == null || _organization.SelectedSolution == null)
            {
                throw new InvalidOperationException("The organization is not logged on or has no selected solution.");
            }

            IOrganizationService service = await ConnectionInfo.CreateNewOrganizationServiceAsync();
            foreach (ISolutionComponent component in _components)
            {
                AssemblyLogger.LogInfo("Adding the entity '{0}' to the solution '{1}'.", component.LogicalName, _organization.SelectedSolution.UniqueName);
                await service.AddToSolutionAsync(_organization.SelectedSolution.UniqueName, (int)eSolutionComponentType.Entity, component.ComponentId);
                await CrmHelper.PublishEntityAsync(service, component.LogicalName);
            }
            _components.Clear();
        }

        #endregion

        #region Enums

        private enum eSolutionComponentType
        {
            Entity = 1
        }

        #endregion
    }
}
