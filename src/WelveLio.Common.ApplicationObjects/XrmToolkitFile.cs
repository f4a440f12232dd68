using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SolutionsLegacy = PRINETOR.CrmSolutionManager.Legacy.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// The XrmToolkit file next to the solution: the organizations the solution is linked to, their projects and
    /// the files linked to CRM items. Each linked file and project settings object is written with its class name
    /// ("$type").
    /// </summary>
    public class XrmToolkitFile : JsonFileBase
    {
        #region Member Variables

        private static readonly JsonSerializerSettings _serializerSettings = CreateXrmToolkitSerializerSettings();

        [JsonProperty("Organizations")]
        private List<CrmOrganization> _organizations = new List<CrmOrganization>();

        #endregion

        #region Properties

        [JsonIgnore]
        public IReadOnlyList<CrmOrganization> Organizations => _organizations;

        protected override JsonSerializerSettings SerializerSettings => _serializerSettings;

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the organization to the file. Adding it again does nothing.
        /// </summary>
        public void AddOrganization(CrmOrganization organization)
        {
            if (organization == null || _organizations.Contains(organization))
            {
                return;
            }
            _organizations.Add(organization);
            organization.Attach(this);
        }

        public void RemoveOrganization(CrmOrganization organization)
        {
            if (organization != null && _organizations.Remove(organization))
            {
                organization.XrmToolkitFile = null;
            }
        }

        /// <summary>
        /// Saves the file, or deletes it when no organization is left in it (the solution is no longer linked).
        /// </summary>
        public void SaveOrDelete()
        {
            if (_organizations.Count == 0)
            {
                BitFactory.Logging.AssemblyLogger.LogInfo("Deleting the XrmToolkit file: " + FileName);
                System.IO.File.Delete(FileName);
            }
            else
            {
                Save();
            }
        }

        /// <summary>
        /// The organization at the URL; case and a trailing slash do not matter.
        /// </summary>
        public CrmOrganization FindOrganization(string organizationUrl)
        {
            string url = SolutionsLegacy.FileHelper.FormatURL(organizationUrl);
            return _organizations.FirstOrDefault(organization => SolutionsLegacy.FileHelper.FormatURL(organization.OrganizationURL) == url);
        }

        /// <summary>
        /// Reads the file into <paramref name="file"/>. Throws when the file is missing or damaged; the caller
        /// reports that the file could not be loaded.
        /// </summary>
        public static T Load<T>(string fileName, T file) where T : XrmToolkitFile
        {
            LoadInto(fileName, file);
            foreach (CrmOrganization organization in file._organizations)
            {
                organization.Attach(file);
            }
            return file;
        }

        #endregion

        #region Private Methods

        private static JsonSerializerSettings CreateXrmToolkitSerializerSettings()
        {
            JsonSerializerSettings settings = CreateSerializerSettings();
            settings.TypeNameHandling = TypeNameHandling.Auto;
            settings.SerializationBinder = new KnownTypesBinder(FileBase.FileClasses.Concat(new[]
            {
                typeof(PluginSettings), typeof(SilverlightSettings), typeof(WebsiteSettings), typeof(ReportSettings), typeof(ApplicationAssemblySettings)
            }));
            return settings;
        }

        #endregion

        #region KnownTypesBinder

        /// <summary>
        /// Writes the class names of linked files and project settings, and reads back only those classes.
        /// </summary>
        private sealed class KnownTypesBinder : ISerializationBinder
        {
            private readonly Dictionary<string, Type> _types;

            public KnownTypesBinder(IEnumerable<Type> types)
            {
                _types = types.ToDictionary(type => type.Name);
            }

            public Type BindToType(string assemblyName, string typeName)
            {
                if (_types.TryGetValue(typeName, out Type type))
                {
                    return type;
                }
                throw new JsonSerializationException("Unknown kind of item in the XrmToolkit file: '" + typeName + "'.");
            }

            public void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                assemblyName = null;
                typeName = serializedType.Name;
            }
        }

        #endregion
    }
}
