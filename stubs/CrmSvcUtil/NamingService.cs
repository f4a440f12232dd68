// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// default naming service, which makes valid, unique identifiers from schema names, logical names and labels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace Microsoft.Crm.Services.Utility
{
    internal sealed class NamingService : INamingService
    {
        // Members every generated entity class has already (its own and those of Microsoft.Xrm.Sdk.Entity).
        private static readonly string[] EntityMembers =
        {
            "Id", "LogicalName", "Attributes", "EntityState", "FormattedValues", "RelatedEntities", "RowVersion",
            "KeyAttributes", "ExtensionData", "EntityLogicalName", "EntityTypeCode", "PropertyChanged",
            "PropertyChanging", "OnPropertyChanged", "OnPropertyChanging"
        };

        private readonly CrmSvcUtilParameters _parameters;
        private readonly Dictionary<object, string> _names = new Dictionary<object, string>();
        private readonly Dictionary<object, HashSet<string>> _scopes = new Dictionary<object, HashSet<string>>();

        internal NamingService(CrmSvcUtilParameters parameters)
        {
            _parameters = parameters;
        }

        public string GetNameForEntity(EntityMetadata entityMetadata, IServiceProvider services)
        {
            return Name(Tuple.Create("entity", entityMetadata.LogicalName), "types", entityMetadata.SchemaName ?? entityMetadata.LogicalName);
        }

        public string GetNameForAttribute(EntityMetadata entityMetadata, AttributeMetadata attributeMetadata, IServiceProvider services)
        {
            return Name(Tuple.Create("attribute", entityMetadata.LogicalName, attributeMetadata.LogicalName), Members(entityMetadata), attributeMetadata.SchemaName ?? attributeMetadata.LogicalName);
        }

        public string GetNameForRelationship(EntityMetadata entityMetadata, RelationshipMetadataBase relationshipMetadata, EntityRole? reflexiveRole, IServiceProvider services)
        {
            return Name(Tuple.Create("relationship", entityMetadata.LogicalName, relationshipMetadata.SchemaName, reflexiveRole), Members(entityMetadata), $"{reflexiveRole}{relationshipMetadata.SchemaName}");
        }

        public string GetNameForOptionSet(EntityMetadata entityMetadata, OptionSetMetadataBase optionSetMetadata, IServiceProvider services)
        {
            var name = optionSetMetadata.OptionSetType == OptionSetType.State && entityMetadata != null
                ? (entityMetadata.SchemaName ?? entityMetadata.LogicalName) + "State"
                : optionSetMetadata.Name;
            return Name(Tuple.Create("optionset", Key(optionSetMetadata)), "types", name);
        }

        public string GetNameForOption(OptionSetMetadataBase optionSetMetadata, OptionMetadata optionMetadata, IServiceProvider services)
        {
            var label = optionMetadata.Label?.UserLocalizedLabel?.Label
                ?? optionMetadata.Label?.LocalizedLabels?.Select(l => l.Label).FirstOrDefault(l => !string.IsNullOrWhiteSpace(l));
            if (!(label ?? string.Empty).Any(char.IsLetterOrDigit))
            {
                label = "UnknownLabel" + optionMetadata.Value;
            }
            return Name(Tuple.Create("option", Key(optionSetMetadata), optionMetadata.Value), Tuple.Create("options", Key(optionSetMetadata)), label);
        }

        public string GetNameForServiceContext(IServiceProvider services)
        {
            return Name("servicecontext", "types", _parameters?.ServiceContextName ?? "XrmServiceContext");
        }

        public string GetNameForEntitySet(EntityMetadata entityMetadata, IServiceProvider services)
        {
            var naming = services?.GetService(typeof(INamingService)) as INamingService ?? this;
            return Name(Tuple.Create("entityset", entityMetadata.LogicalName), "entitysets", naming.GetNameForEntity(entityMetadata, services) + "Set");
        }

        public string GetNameForMessagePair(SdkMessagePair messagePair, IServiceProvider services)
        {
            return Name(Tuple.Create("messagepair", messagePair.Id), "types", messagePair.Request?.Name ?? messagePair.Message?.Name);
        }

        public string GetNameForRequestField(SdkMessageRequest request, SdkMessageRequestField requestField, IServiceProvider services)
        {
            return Name(Tuple.Create("requestfield", request.Id, requestField.Index), Tuple.Create("requestfields", request.Id), Capitalised(requestField.Name));
        }

        public string GetNameForResponseField(SdkMessageResponse response, SdkMessageResponseField responseField, IServiceProvider services)
        {
            return Name(Tuple.Create("responsefield", response.Id, responseField.Index), Tuple.Create("responsefields", response.Id), Capitalised(responseField.Name));
        }

        private static object Key(OptionSetMetadataBase optionSetMetadata)
        {
            return (object)optionSetMetadata.Name ?? optionSetMetadata;
        }

        private static string Capitalised(string name)
        {
            return string.IsNullOrEmpty(name) ? name : char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        private object Members(EntityMetadata entityMetadata)
        {
            var scope = Tuple.Create("members", entityMetadata.LogicalName);
            if (!_scopes.ContainsKey(scope))
            {
                _scopes[scope] = new HashSet<string>(EntityMembers, StringComparer.OrdinalIgnoreCase) { GetNameForEntity(entityMetadata, null) };
            }
            return scope;
        }

        /// <summary>The name already given for <paramref name="key"/>, or a new one made from <paramref name="text"/>
        /// that no other name in <paramref name="scope"/> has (case aside, as Visual Basic ignores it).</summary>
        private string Name(object key, object scope, string text)
        {
            if (_names.TryGetValue(key, out var name))
            {
                return name;
            }
            if (!_scopes.TryGetValue(scope, out var used))
            {
                _scopes[scope] = used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }
            var identifier = new StringBuilder();
            foreach (var c in text ?? string.Empty)
            {
                if (char.IsLetterOrDigit(c) || c == '_')
                {
                    identifier.Append(c);
                }
            }
            if (identifier.Length == 0 || char.IsDigit(identifier[0]))
            {
                identifier.Insert(0, '_');
            }
            name = identifier.ToString();
            for (var i = 1; !used.Add(name); i++)
            {
                name = identifier.ToString() + i;
            }
            return _names[key] = name;
        }
    }
}
