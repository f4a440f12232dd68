/*
 * Works out and caches the generated names for entities, attributes, option sets, option values
 * and relationships taken from Xrm SDK metadata, so that every later lookup returns the same name
 * and no two names collide. The constructor reads the project's proxy and enum files first, so
 * class and enum names that already exist are kept across runs. BeforeProcessEntities must run
 * before the entity, attribute and relationship getters, because it fills the dictionaries they
 * index; asking for anything it did not process throws KeyNotFoundException. Option names are the
 * one exception: GetNameForOption fills them on demand. Each name is chosen by NamingHelper from
 * the names already taken, so processing order decides which item gets the uncontested name.
 */
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.Transliteration;
using System.Collections.Generic;
using System.Linq;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.CodeGeneration.ProxyClass
{
    /// <summary>
    /// This class provides names for entities, attributes and relationships
    /// </summary>
    public class ProxyNamingService : IProxyNamingService
    {
        #region Private members

        /// <summary>
        /// Keyed by entity logical name. The name in the tuple can be null or blank when
        /// NamingHelper returns nothing usable, because ProcessEntityForProxyName stores the entry
        /// anyway.
        /// </summary>
        private readonly Dictionary<string, (EntityMetadata entity, string name)> _entityNames;

        /// <summary>
        /// Outer key is the entity logical name; inner key is an attribute logical name or one of
        /// the five fixed keys seeded in BeforeProcessEntities.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, (AttributeMetadata attribute, string name)>> _attributeNames;

        /// <summary>
        /// Maps option set name to enum name. The constructor seeds it from enum files, and the
        /// first name stored for an option set is the one kept.
        /// </summary>
        private readonly Dictionary<string, string> _enumNames;

        /// <summary>
        /// Key is "optionSetName.value", so option value 2 of a set named "status" is stored under
        /// "status.2"; GetNameForOption builds the same key.
        /// </summary>
        private readonly Dictionary<string, (OptionMetadata optionMetadata, string name)> _enumOptionNames;

        /// <summary>
        /// Entity logical name, then relationship schema name. One-to-many and many-to-many
        /// relationships share the inner map, so a schema name seen in both keeps the first entry.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, (EntityMetadata, RelationshipMetadataBase, string name)>> _relationshipNames;

        private readonly FileController _fileController;
        private readonly Project _project;
        private readonly string _proxyClassesPath;
        private readonly string _defaultProxyClassNameSpace;
        private readonly string _baseClassNameSpace;
        /// <summary>
        /// A sorted copy of the logical names passed in; BeforeProcessEntities names these entities
        /// ahead of all others.
        /// </summary>
        private readonly List<string> _proxyClassesInProject;
        
        /// <summary>
        /// A map of entities and proxy class names that are already have a proxy class in the project
        /// </summary>
        private readonly Dictionary<string, string> _existingProxyClassNames;

        /// <summary>
        /// Assigned only by BeforeProcessEntities. Until then, _language keeps its default value,
        /// and that default is what a GetNameForOption call made earlier would use.
        /// </summary>
        private ProxyGenerationOptions _preferences;
        private eProgrammingLanguage _language;

        #endregion Private members

        /// <summary>
        /// Copies entitiesInProject before sorting it, so the caller's list keeps its order.
        /// </summary>
        public ProxyNamingService(FileController fileController, Project project, string proxyClassesPath, string baseClassNameSpace, List<string> entitiesInProject)
        {
            _fileController = fileController;
            _project = project;
            _proxyClassesPath = proxyClassesPath;
            _entityNames = new Dictionary<string, (EntityMetadata entity, string name)>();
            _attributeNames = new Dictionary<string, Dictionary<string, (AttributeMetadata attribute, string name)>>();
            _enumNames = new Dictionary<string, string>();
            _enumOptionNames = new Dictionary<string, (OptionMetadata optionMetadata, string name)>();
            _relationshipNames = new Dictionary<string, Dictionary<string, (EntityMetadata, RelationshipMetadataBase, string name)>>();
            _baseClassNameSpace = baseClassNameSpace;
            // Computed once here; GetNameSpaceForOptionSet returns it for every option set.
            _defaultProxyClassNameSpace = NamingHelper.GetDefaultProxyClassNameSpace(_fileController, _proxyClassesPath, _project);
            _proxyClassesInProject = new List<string>(entitiesInProject);
            _existingProxyClassNames = new Dictionary<string, string>();
            _proxyClassesInProject.Sort();

            // Must run before any naming, so entities with an existing proxy file get their
            // current class name back instead of a fresh one.
            PopulateExistingProxyClassesFromFiles();

            var enumProxyFiles = project.Files.Where(f => f is EnumProxyFile).Cast<EnumProxyFile>().ToList();
            foreach (var enumProxyFile in enumProxyFiles)
            {
                var enumName = FileHelper.GetEnumNameFromFile(_fileController.GetFilePath(enumProxyFile));
                // Blank enum names read from files are ignored; if two files declare the same
                // option set, the first one wins.
                if (!string.IsNullOrWhiteSpace(enumName) && !_enumNames.ContainsKey(enumProxyFile.OptionSetName))
                {
                    _enumNames.Add(enumProxyFile.OptionSetName, enumName);
                }
            }
        }

        #region IProxyNamingService Members

        /// <summary>
        /// Initialize naming service with all required metadata information
        /// </summary>
        /// <param name="entities">Organization entities</param>
        /// <param name="language">Programming language</param>
        /// <param name="namingConvention">Naming convention</param>
        /// <param name="useStronglyTypeNameForProxyClassRelatedEntities">Generate names for related types class in base proxy class</param>
        public void BeforeProcessEntities(IEnumerable<EntityMetadata> entities, int language, int namingConvention, string namingPattern, bool useStronglyTypeNameForProxyClassRelatedEntities)
        {
            // Options are rebuilt on each call. Already stored names survive a second call,
            // because every add below is guarded by a key check.
            _preferences = new ProxyGenerationOptions
            {
                NamingConvention = (eProxyClassNamingConvention)namingConvention,
                ProxyClassNamingPattern = namingPattern,
                UseStronglyTypeNameForProxyClassRelatedEntities = useStronglyTypeNameForProxyClassRelatedEntities
            };
            // Both integers are cast straight to enums, with no range check.
            _language = (eProgrammingLanguage)language;

            // Give priority to entities that already have a proxy class in the project
            foreach (var proxyName in _proxyClassesInProject)
            {
                // Names in the project list that match no entity in the metadata are skipped.
                var entity = entities.FirstOrDefault(e => e.LogicalName == proxyName);
                if (entity != null)
                {
                    // Naming these entities first lets an entity that already has a project class
                    // but no class name read from a file claim its name before new entities
                    // compete for it.
                    ProcessEntityForProxyName(entity);
                }
            }

            // OrderBy is deferred, so the sort runs again on each loop below and on each
            // entities.ToList() call. This makes name order deterministic by display name.
            entities = entities.OrderBy(e => e.GetControlDisplayName());

            // Process rest of the entities
            foreach (var entity in entities)
            {
                // Entities handled in the loop above go through again, but that is a no-op because
                // both dictionaries are checked by key first.
                ProcessEntityForProxyName(entity);
            }

            // Generate attribute and relationship names

            foreach (var entity in entities)
            {
                // The indexer cannot miss here: the loop above added every entity in this
                // sequence.
                var entityName = _entityNames[entity.LogicalName].name;
                // The five fixed keys are passed to NamingHelper as names already taken, so
                // generated property names steer around them. An attribute whose logical name
                // equals one of these keys is not added, and the fixed entry stays.
                var attributes = new Dictionary<string, (AttributeMetadata attribute, string name)>
                {
                    {
                        "Id", (null, "Id")
                    },
                    {
                        "LogicalName", (null, "LogicalName")
                    },
                    {
                        "PrimaryIdAttribute", (null, "PrimaryIdAttribute")
                    },
                    {
                        "PrimaryNameAttribute", (null, "PrimaryNameAttribute")
                    },
                    {
                        "ObjectTypeCode", (null, "ObjectTypeCode")
                    }
                };
                if (entity.Attributes != null && entity.Attributes.Any())
                {
                    AssemblyLogger.LogDebug("Processing attributes");
                    foreach (var attribute in entity.Attributes)
                    {

                        // The name is computed before the duplicate check, against all names taken
                        // so far. The list is rebuilt on each attribute, so the cost grows
                        // quadratically with the attribute count.
                        var attributeName = NamingHelper.GetValidPropertyDisplayName(entity, attributes.Values.Where(a => !string.IsNullOrWhiteSpace(a.name)).Select(a => a.name).ToList(), entityName, attribute, _preferences.NamingConvention, _language);

                        if (!attributes.TryGetValue(attribute.LogicalName, out var t))
                        {
                            attributes.Add(attribute.LogicalName, (attribute, attributeName));
                            // Only the first attribute that uses an option set names its enum,
                            // using that attribute's entity name. A shared global option set is
                            // therefore named after the first such entity in display-name order,
                            // unless a file already named it.
                            if (attribute is EnumAttributeMetadata enumAttribute && enumAttribute.OptionSet != null)
                            {
                                var optionMetadata = enumAttribute.OptionSet;
                                if (!_enumNames.ContainsKey(optionMetadata.Name))
                                {
                                    var enumName = NamingHelper.GetValidEnumDisplayName(optionMetadata, entityName, _enumNames.Values.ToList(), _preferences.NamingConvention, eProxyClassGenerationMethod.EarlyBound, _language);
                                    _enumNames.Add(optionMetadata.Name, enumName);
                                    // Option values are named here only for newly named enums.
                                    // Values of enums that came from files are named lazily by
                                    // GetNameForOption.
                                    ProcessOptionSetValues(enumAttribute.OptionSet);
                                }
                            }
                        }
                    }
                }

                if (!_attributeNames.TryGetValue(entity.LogicalName, out var _))
                {
                    _attributeNames.Add(entity.LogicalName, attributes);
                }

                var relationships = new Dictionary<string, (EntityMetadata entity, RelationshipMetadataBase relationship, string name)>();
                if (entity.OneToManyRelationships != null && entity.OneToManyRelationships.Any())
                {
                    AssemblyLogger.LogDebug("Processing one to many relationships");
                    // Relationships with no referencing entity or schema name are skipped, so
                    // GetNameForRelationship throws for them. Sorting by entity and then schema
                    // name makes collision resolution repeatable.
                    foreach (var relationship in entity.OneToManyRelationships.Where(r => !string.IsNullOrWhiteSpace(r.ReferencingEntity) && !string.IsNullOrWhiteSpace(r.SchemaName)).OrderBy(r => r.ReferencingEntity).ThenBy(r => r.SchemaName))
                    {
                        // The name is checked against names already given to this entity's
                        // relationships, so earlier relationships in the sort get the plainer
                        // names.
                        var oneToManyName = NamingHelper.GetValidOneToManyMethodDisplayName(relationships.Values.Select(r => r.name).ToList(), relationship, _preferences.NamingConvention, entities.ToList());

                        if (!relationships.TryGetValue(relationship.SchemaName, out var _))
                        {
                            relationships.Add(relationship.SchemaName, (entity, relationship, oneToManyName));
                        }
                    }
                }

                if (entity.ManyToManyRelationships != null && entity.ManyToManyRelationships.Any())
                {
                    AssemblyLogger.LogDebug("Processing many to many relationships");
                    foreach (var relationship in entity.ManyToManyRelationships.Where(r => !string.IsNullOrWhiteSpace(r.Entity1LogicalName)).OrderBy(r => r.Entity1LogicalName))
                    {
                        var manyToManyName = NamingHelper.GetValidManyToManyMethodBaseName(entity, relationship, entities.ToList(), relationships.Values.Select(r => r.name).ToList(), _preferences.NamingConvention);

                        // If a one-to-many relationship already stored this schema name, it keeps
                        // its name and this many-to-many name is discarded.
                        if (!relationships.TryGetValue(relationship.SchemaName, out var _))
                        {
                            relationships.Add(relationship.SchemaName, (entity, relationship, manyToManyName));
                        }
                    }
                }

                if (!_relationshipNames.TryGetValue(entity.LogicalName, out var _))
                {
                    _relationshipNames.Add(entity.LogicalName, relationships);
                }
            }
        }

        /// <summary>
        /// Intentionally empty: all per-entity naming happens up front in BeforeProcessEntities.
        /// </summary>
        public void BeforeProcessEntity(EntityMetadata entity)
        {
        }

        /// <summary>
        /// The namespace where is going to reside the proxy class for an entity
        /// </summary>
        /// <param name="entity">Entity metadata</param>
        /// <returns>The namespace for the entity proxy class</returns>
        public string GetNameSpaceForEntity(EntityMetadata entity)
        {
            // The namespace is recomputed from the project on each call instead of being cached.
            return NamingHelper.GetProxyClassNameSpace(_fileController, _proxyClassesPath, _project, entity.LogicalName);
        }

        /// <summary>
        /// Returns the base proxy class name
        /// </summary>
        /// <returns></returns>
        public string GetNameForBaseProxyClass()
        {
            return "BaseProxyClass";
        }

        /// <summary>
        /// Returns the enumeration namespace
        /// </summary>
        /// <param name="optionSet">Global Option Set metadata</param>
        /// <returns>The Option Set namespace</returns>
        public string GetNameSpaceForOptionSet(OptionSetMetadata optionSet)
        {
            // Returns the same namespace for every option set, whatever the argument.
            return _defaultProxyClassNameSpace;
        }

        /// <summary>
        /// Returns the base proxy class namespace
        /// </summary>
        /// <returns></returns>
        public string GetNameSpaceForBaseProxyClass()
        {
            return _baseClassNameSpace;
        }

        /// <summary>
        /// Gets the valid name for an attribute
        /// </summary>
        /// <returns>A valid name for the attribute</returns>
        public string GetNameForAttribute(EntityMetadata entity, AttributeMetadata attribute)
        {
            // A null entity logical name is looked up under the empty-string key. The attribute
            // must have been processed or be one of the five fixed keys, or a KeyNotFoundException
            // follows.
            return _attributeNames[entity.LogicalName??""][attribute.LogicalName].name;
        }

        /// <summary>
        /// Gets the valid name for an entity
        /// </summary>
        /// <returns>A valid name for the entity</returns>
        public string GetNameForEntity(EntityMetadata entity)
        {
            return _entityNames[entity.LogicalName].name;
        }

        /// <summary>
        /// Gets the valid name for an GlobalOptionSet Value
        /// </summary>
        /// <returns>A valid name for the GlobalOptionSet Value</returns>
        public string GetNameForOption(OptionSetMetadata optionSet, OptionMetadata option)
        {
            var optionSetValue = $"{optionSet.Name}.{option.Value}";

            // This covers option sets whose enum name came from a file, and sets never reached
            // through an attribute.
            if (!_enumOptionNames.TryGetValue(optionSetValue, out var _))
            {
                ProcessOptionSetValues(optionSet);
            }

            // This still throws when ProcessOptionSetValues recorded nothing for the key, for
            // example when the set has no options or this option was null.
            return _enumOptionNames[optionSetValue].name;
        }

        /// <summary>
        /// Gets the valid name for an Global Option Set name
        /// </summary>
        /// <returns>A valid name for the GlobalOptionSet Value</returns>
        public string GetNameForOptionSet(OptionSetMetadata optionSet)
        {
            // There is no on-demand fallback here: an option set that was neither read from a file
            // nor reached through a processed attribute throws.
            return _enumNames[optionSet.Name];
        }

        /// <summary>
        /// Gets the valid name for a relationship
        /// </summary>
        /// <returns>A valid name for the relationship</returns>
        public string GetNameForRelationship(EntityMetadata entity, RelationshipMetadataBase relationship)
        {
            return _relationshipNames[entity.LogicalName][relationship.SchemaName].name;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Process all values in the optionSet and generates valid names for the Enumerations
        /// </summary>
        /// <param name="optionSet"></param>
        private void ProcessOptionSetValues(OptionSetMetadata optionSet)
        {
            // A null set, null options or an empty option list records nothing.
            if (!(optionSet?.Options?.Any()).GetValueOrDefault()) return;
            // Taken names are local to this call, so option names are unique within one option set
            // only.
            var optionNames = new List<string>();
            foreach (var option in optionSet.Options.Where(x => x != null))
            {
                // The user-localized label is preferred; otherwise the first localized label that
                // is not blank is used.
                var rawName = option.Label?.UserLocalizedLabel ??
                              option.Label?.LocalizedLabels?.FirstOrDefault(l => !string.IsNullOrWhiteSpace(l.Label));

                var optionName = TransliterationService.Transliterate(rawName);

                // NamingHelper gets the names already used in this set, so a repeated label gets a
                // distinct name.
                optionName = NamingHelper.GetValidEnumOptionName(optionName, optionNames, _language);

                var optionSetValue = $"{optionSet.Name}.{option.Value}";
                // The first name stored for a key is kept, but the name computed now is still
                // added to optionNames below, so it stays reserved within this set.
                if (!_enumOptionNames.TryGetValue(optionSetValue, out var _))
                {
                    _enumOptionNames.Add(optionSetValue, (option, optionName));
                }

                optionNames.Add(optionName);
            }
        }

        /// <summary>
        /// Populates dictionary of proxy class names that already exist in this project
        /// This is done to avoid conflicts name
        /// that may cause files to be overwritten and generates logic problems
        /// </summary>
        private void PopulateExistingProxyClassesFromFiles()
        {
            var proxyClassFiles = _project.Files.Where(f => f is ProxyFile).Cast<ProxyFile>().ToList();
            foreach (var proxyClassFile in proxyClassFiles)
            {
                var className = FileHelper.GetClassNameFromFile(_fileController.GetFilePath(proxyClassFile));
                // Files whose class name cannot be read are ignored; for an entity with several
                // proxy files, the first one wins.
                if (!string.IsNullOrWhiteSpace(className) && !_existingProxyClassNames.ContainsKey(proxyClassFile.EntityLogicalName))
                {
                    _existingProxyClassNames.Add(proxyClassFile.EntityLogicalName, className);
                }
            }
        }


        /// <summary>
        /// Processes entity to populate the name that will be assigned as a proxy class name for the entity
        /// </summary>
        /// <param name="entity"></param>
        private void ProcessEntityForProxyName(EntityMetadata entity)
        {
            // A class name recovered from project files is reused unchanged and never passes
            // through NamingHelper.
            if (!_existingProxyClassNames.TryGetValue(entity.LogicalName, out var proxyName))
            {
                // Names already assigned to other entities are passed in, so whichever entity is
                // processed first gets the uncontested name.
                proxyName = NamingHelper.GetValidClassDisplayName(_entityNames.Values.Select(v => v.name).ToList(), entity,
                    _preferences.NamingConvention, _preferences.ProxyClassNamingPattern, _language);
                // A blank result is not recorded as an existing class name, but it is still stored
                // in _entityNames below.
                if (!string.IsNullOrWhiteSpace(proxyName))
                {
                    _existingProxyClassNames.Add(entity.LogicalName, proxyName);
                }
            }

            // The first name assigned to an entity is the one that sticks; repeat calls change
            // nothing.
            if (!_entityNames.TryGetValue(entity.LogicalName, out _))
            {
                _entityNames.Add(entity.LogicalName, (entity, proxyName));
            }
        }

        #endregion
    }
}
