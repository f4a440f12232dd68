using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;

// The SDK's LINQ provider (OrganizationServiceContext) only accepts early-bound classes from assemblies marked so.
[assembly: Microsoft.Xrm.Sdk.Client.ProxyTypesAssembly]

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Base of the program's early-bound CRM entity classes: remembers which attributes were changed through the
    /// properties, and creates, updates or deletes its record.
    /// </summary>
    public abstract class BaseProxyClass : Entity
    {
        #region Member Variables

        private readonly HashSet<string> _changedAttributes = new HashSet<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty record of the entity.
        /// </summary>
        protected BaseProxyClass(string entityLogicalName) : base(entityLogicalName)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// True when an attribute was changed through a property or <see cref="SetPropertyValue{T}"/> since the
        /// record was loaded or last saved.
        /// </summary>
        public bool IsDirty => _changedAttributes.Count > 0;

        /// <summary>
        /// True when the record is known to exist in CRM (kept by the plug-in registration code).
        /// </summary>
        public bool IsRegistered { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets an attribute and marks it changed when its value differs from the current one.
        /// </summary>
        /// <param name="attributeLogicalName">Logical name of the attribute.</param>
        /// <param name="value">New value.</param>
        /// <param name="propertyName">Name of the property that sets it (filled in by the compiler).</param>
        public void SetPropertyValue<T>(string attributeLogicalName, T value, [CallerMemberName] string propertyName = null)
        {
            object current = Contains(attributeLogicalName) ? this[attributeLogicalName] : null;
            if (!Equals(current, value) || !Contains(attributeLogicalName))
            {
                SetAttributeValue(attributeLogicalName, value);
                _changedAttributes.Add(attributeLogicalName);
            }
        }

        /// <summary>
        /// Creates the record when it has no id yet, otherwise sends the changed attributes.
        /// </summary>
        public Task SaveAsync(IOrganizationService service)
        {
            return Id == Guid.Empty ? CreateAsync(service) : UpdateAsync(service);
        }

        /// <summary>
        /// Creates the record with all its attributes and takes the id CRM gave it.
        /// </summary>
        public async Task CreateAsync(IOrganizationService service)
        {
            Id = await service.CreateAsync(this);
            _changedAttributes.Clear();
        }

        /// <summary>
        /// Sends the attributes changed since the record was loaded (all of them when none is marked changed).
        /// </summary>
        public async Task UpdateAsync(IOrganizationService service)
        {
            Entity update = this;
            if (IsDirty)
            {
                update = new Entity(LogicalName, Id);
                foreach (string attribute in _changedAttributes.Where(Contains))
                {
                    update[attribute] = this[attribute];
                }
            }

            await service.UpdateAsync(update);
            _changedAttributes.Clear();
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        public Task DeleteAsync(IOrganizationService service)
        {
            return service.DeleteAsync(this);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Lets a record be set where a lookup (entity reference) is expected.
        /// </summary>
        public static implicit operator EntityReference(BaseProxyClass record)
        {
            return record?.ToEntityReference();
        }

        #endregion
    }
}
