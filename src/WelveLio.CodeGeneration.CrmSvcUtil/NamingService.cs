using Microsoft.Crm.Services.Utility;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using WelveLio.Common.Transliteration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelveLio.CodeGeneration.CrmSvcUtil
{
    /// <summary>
    /// Naming service
    /// </summary>
    public class NamingService : INamingService
    {
        private INamingService _defaultNamingService;
        private eProgrammingLanguage _programmingLanguage;
        private IProxyClassGenerationSettings _crmPreferences;
        private Dictionary<string, string> _existingClassNames;
        private Dictionary<string, string> _propertyNames;
        private List<string> _enumNames;
        private List<string> _currentEnumOptionNames;
        private string _serviceContextName;

        /// <summary>
        /// Naming Service
        /// </summary>
        /// <param name="defaultNamingService"></param>
        /// <param name="language">Programming language</param>
        /// <param name="existingClassNames">Existing class names</param>
        /// <param name="crmPreferences">Proxy class generation preferences</param>
        /// <param name="serviceContextName">Name of the service context</param>
        public NamingService(INamingService defaultNamingService, eProgrammingLanguage language, Dictionary<string, string> existingClassNames, IProxyClassGenerationSettings crmPreferences, string serviceContextName = null)
        {
            _defaultNamingService = defaultNamingService;
            _programmingLanguage = language;
            _existingClassNames = existingClassNames;
            _crmPreferences = crmPreferences;
            _propertyNames = new Dictionary<string, string>();
            _enumNames = new List<string>();
            _serviceContextName = serviceContextName;
        }

        /// <summary>
        /// Determines the property name for the metadata specified
        /// </summary>
        /// <param name="entityMetadata">Entity metadata</param>
        /// <param name="attributeMetadata">Attribute metadata</param>
        /// <param name="services">Services</param>
        /// <returns>Returns property naming as a string</returns>
        public string GetNameForAttribute(EntityMetadata entityMetadata, AttributeMetadata attributeMetadata, IServiceProvider services)
        {
            var className = _existingClassNames[entityMetadata.LogicalName];

            return NamingHelper.GetValidPropertyDisplayName(entityMetadata, _propertyNames.Keys.ToList(), className, attributeMetadata, _crmPreferences.ProxyClassNamingConvention, _programmingLanguage);
        }

        /// <summary>
        /// Gets the name for entity.
        /// </summary>
        /// <param name="entityMetadata">The entity metadata.</param>
        /// <param name="services">The services.</param>
        /// <returns>Entity name</returns>
        public string GetNameForEntity(EntityMetadata entityMetadata, IServiceProvider services)
        {
            if (!_existingClassNames.ContainsKey(entityMetadata.LogicalName))
            {
                string className = NamingHelper.GetValidClassDisplayName(_existingClassNames.Values, entityMetadata, _crmPreferences.ProxyClassNamingConvention, _crmPreferences.ProxyClassNamingPattern, _programmingLanguage);

                _existingClassNames.Add(entityMetadata.LogicalName, className);
            }

            return _existingClassNames[entityMetadata.LogicalName];
        }

        /// <summary>
        /// Gets the name for entity set.
        /// </summary>
        /// <param name="entityMetadata">The entity metadata.</param>
        /// <param name="services">The services.</param>
        /// <returns>Entity set name</returns>
        public string GetNameForEntitySet(EntityMetadata entityMetadata, IServiceProvider services)
        {
            return _defaultNamingService.GetNameForEntitySet(entityMetadata, services);
        }

        /// <summary>
        /// Gets the name for message pair.
        /// </summary>
        /// <param name="messagePair">The message pair.</param>
        /// <param name="services">The services.</param>
        /// <returns>Message pair name</returns>
        public string GetNameForMessagePair(SdkMessagePair messagePair, IServiceProvider services)
        {
            return _defaultNamingService?.GetNameForMessagePair(messagePair, services);
        }

        /// <summary>
        /// Gets the name for option.
        /// </summary>
        /// <param name="optionSetMetadata">The option set metadata.</param>
        /// <param name="optionMetadata">The option metadata.</param>
        /// <param name="services">The services.</param>
        /// <returns>Option name</returns>
        public string GetNameForOption(OptionSetMetadataBase optionSetMetadata, OptionMetadata optionMetadata, IServiceProvider services)
        {
            var returnValue = _defaultNamingService.GetNameForOption(optionSetMetadata, optionMetadata, services);

            if (returnValue.Contains("UnknownLabel"))
            {
                var label = optionMetadata.Label?.LocalizedLabels?.FirstOrDefault(l => !string.IsNullOrWhiteSpace(l.Label));

                if (label != null)
                {
                    returnValue = TransliterationService.Transliterate(label);
                }
            }

            if (string.IsNullOrEmpty(returnValue))
            {
                returnValue = "__Unknown";
            }

            if (optionSetMetadata is OptionSetMetadata)
            {
                var sameLabelExists = (optionSetMetadata as OptionSetMetadata).Options.Where(o => o != optionMetadata && o.Label.ToUserLocalizedString() == optionMetadata.Label.ToUserLocalizedString()).ToList();
                if (sameLabelExists.Any())
                {
                    foreach (var option in sameLabelExists)
                    {
                        if (optionMetadata.Value != option.Value)
                            returnValue = string.Format("{0}_{1}", optionMetadata.Label?.UserLocalizedLabel?.Label, optionMetadata.Value);
                    }
                }
            }
            return NamingHelper.GetValidEnumOptionName(returnValue, _currentEnumOptionNames, _programmingLanguage);
        }

        /// <summary>
        /// Gets the name for option set.
        /// </summary>
        /// <param name="entityMetadata">The entity metadata.</param>
        /// <param name="optionSetMetadata">The option set metadata.</param>
        /// <param name="services">The services.</param>
        /// <returns>
        /// Option set name
        /// </returns>
        public string GetNameForOptionSet(EntityMetadata entityMetadata, OptionSetMetadataBase optionSetMetadata, IServiceProvider services)
        {
            _currentEnumOptionNames = new List<string>();

            return NamingHelper.GetValidEnumDisplayName(_defaultNamingService?.GetNameForOptionSet(entityMetadata, optionSetMetadata, services), _enumNames, Common.eProxyClassGenerationMethod.GlobalOptionsets, _programmingLanguage);
        }

        /// <summary>
        /// Gets the name for relationship.
        /// </summary>
        /// <param name="entityMetadata">The entity metadata.</param>
        /// <param name="relationshipMetadata">The relationship metadata.</param>
        /// <param name="reflexiveRole">The reflexive role.</param>
        /// <param name="services">The services.</param>
        /// <returns>Relationship name</returns>
        public string GetNameForRelationship(EntityMetadata entityMetadata, RelationshipMetadataBase relationshipMetadata, EntityRole? reflexiveRole, IServiceProvider services)
        {
            return _defaultNamingService.GetNameForRelationship(entityMetadata, relationshipMetadata, reflexiveRole, services);
        }

        /// <summary>
        /// Gets the name for request field.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="requestField">The request field.</param>
        /// <param name="services">The services.</param>
        /// <returns>Request field name</returns>
        public string GetNameForRequestField(SdkMessageRequest request, SdkMessageRequestField requestField, IServiceProvider services)
        {
            return _defaultNamingService?.GetNameForRequestField(request, requestField, services);
        }

        /// <summary>
        /// Gets the name for response field.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="responseField">The response field.</param>
        /// <param name="services">The services.</param>
        /// <returns>Response field</returns>
        public string GetNameForResponseField(SdkMessageResponse response, SdkMessageResponseField responseField, IServiceProvider services)
        {
            return _defaultNamingService?.GetNameForResponseField(response, responseField, services);
        }

        /// <summary>
        /// Gets the name for service context.
        /// </summary>
        /// <param name="services">The services.</param>
        /// <returns>Service context</returns>
        public string GetNameForServiceContext(IServiceProvider services)
        {
            if (!string.IsNullOrEmpty(_serviceContextName))
            {
                return _serviceContextName;
            }
            return _defaultNamingService?.GetNameForServiceContext(services);
        }
    }
}
