using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A Visual Studio project linked to a CRM organization, with its linked files.
    /// </summary>
    public class Project
    {
        #region Member Variables

        [JsonProperty("Files", Order = 1)]
        private List<FileBase> _files = new List<FileBase>();

        #endregion

        #region Properties

        /// <summary>
        /// File name of the Visual Studio project.
        /// </summary>
        public string Name { get; set; }

        [JsonIgnore]
        public string NameWithoutExtension => Path.GetFileNameWithoutExtension(Name);

        public CrmPreferences ProjectPreferences { get; set; } = new CrmPreferences();

        /// <summary>
        /// Settings of the kind of project (plug-in, Silverlight...), if any.
        /// </summary>
        public ProjectSettingsBase ProjectSettings { get; set; }

        [JsonIgnore]
        public IReadOnlyList<FileBase> Files => _files;

        /// <summary>
        /// The organization the project is linked to; set when it is added to one.
        /// </summary>
        [JsonIgnore]
        public CrmOrganization CrmOrganization { get; internal set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// A new project of the organization for the Visual Studio project (not added to it yet): the
        /// organization's preferences, and the settings of the project's kind.
        /// </summary>
        public static Project CreateFromVSProject(Helpers.IVsProject vsProject, CrmOrganization organization)
        {
            Project project = new Project
            {
                Name = vsProject.ProjectName,
                ProjectPreferences = organization.OrganizationPreferences.Clone()
            };
            switch (vsProject.ProjectType)
            {
                case eProjectType.Plugin:
                    project.ProjectSettings = new PluginSettings();
                    break;
                case eProjectType.Silverlight:
                    project.ProjectSettings = new SilverlightSettings();
                    break;
                case eProjectType.Reports:
                    project.ProjectSettings = new ReportSettings();
                    break;
                case eProjectType.WebSite:
                case eProjectType.WebResource:
                    project.ProjectSettings = new WebsiteSettings();
                    break;
            }
            return project;
        }

        public T GetProjectSettings<T>() where T : ProjectSettingsBase
        {
            return ProjectSettings as T;
        }

        /// <summary>
        /// Links the file in this project, moving it from the project it was in. Adding it again does nothing.
        /// </summary>
        public void AddFile(FileBase file)
        {
            if (file == null || _files.Contains(file))
            {
                return;
            }
            if (file.Project != null && file.Project != this)
            {
                file.Project.RemoveFile(file);
            }
            _files.Add(file);
            file.Project = this;
        }

        public void RemoveFile(FileBase file)
        {
            if (file != null && _files.Remove(file))
            {
                file.Project = null;
            }
        }

        /// <summary>
        /// The file at the path relative to the project's folder; case, slashes and a leading separator do not matter.
        /// </summary>
        public FileBase FindFile(string relativeFilePath)
        {
            string path = NormalizePath(relativeFilePath);
            return _files.FirstOrDefault(file => string.Equals(NormalizePath(file.RelativeFilePath), path, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The file linked to the CRM item and kept as the class of the given kind.
        /// </summary>
        public FileBase FindFile(Guid crmId, eXrmToolkitFileType fileType)
        {
            Type fileClass = FileBase.GetFileClass(fileType);
            return _files.FirstOrDefault(file => file.CrmId == crmId && file.GetType() == fileClass);
        }

        public T FindFile<T>(Guid crmId) where T : FileBase
        {
            return _files.OfType<T>().FirstOrDefault(file => file.CrmId == crmId);
        }

        /// <summary>
        /// Saves the XrmToolkit file the project is linked in.
        /// </summary>
        public void Save()
        {
            CrmOrganization?.Save();
        }

        #endregion

        #region Internal Methods

        internal void Attach(CrmOrganization organization)
        {
            CrmOrganization = organization;
            foreach (FileBase file in _files)
            {
                file.Project = this;
            }
        }

        #endregion

        #region Private Methods

        private static string NormalizePath(string path)
        {
            return path?.Replace('/', '\\').TrimStart('\\');
        }

        #endregion
    }
}
