using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A CRM organization the solution is linked to: how to reach it, its preferences and its linked projects.
    /// </summary>
    public partial class CrmOrganization
    {
        #region Member Variables

        [JsonProperty("Projects", Order = 1)]
        private List<Project> _projects = new List<Project>();

        #endregion

        #region Connection

        public string OrganizationURL { get; set; }

        public ConnectionType ConnectionType { get; set; }

        public string HomeRealmUri { get; set; }

        public string MFAAppId { get; set; }

        public string MFAReturnUrl { get; set; }

        public SecurityProtocolType? ConnectionProtocol { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Unique name of the organization.
        /// </summary>
        public string OrganizationName { get; set; }

        public string OrganizationDisplayName { get; set; }

        /// <summary>
        /// The name the user gave the organization, shown in the menus.
        /// </summary>
        public string UserFriendlyName { get; set; }

        public Version OrganizationVersion { get; set; }

        /// <summary>
        /// The CRM solution new items are added to.
        /// </summary>
        public CrmSolution SelectedSolution { get; set; }

        public CrmPreferences OrganizationPreferences { get; set; } = new CrmPreferences();

        [JsonIgnore]
        public IReadOnlyList<Project> Projects => _projects;

        /// <summary>
        /// The files of all projects; a new list each time, so links can be removed while going through it.
        /// </summary>
        [JsonIgnore]
        public List<FileBase> AllFiles => _projects.SelectMany(project => project.Files).ToList();

        /// <summary>
        /// The XrmToolkit file the organization is kept in.
        /// </summary>
        [JsonIgnore]
        public XrmToolkitFile XrmToolkitFile { get; internal set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Links the project to this organization. Adding it again does nothing.
        /// </summary>
        public void AddProject(Project project)
        {
            if (project == null || _projects.Contains(project))
            {
                return;
            }
            _projects.Add(project);
            project.Attach(this);
        }

        /// <summary>
        /// Unlinks the project, and with it the links of its files.
        /// </summary>
        public void RemoveProject(Project project)
        {
            if (project != null && _projects.Remove(project))
            {
                project.CrmOrganization = null;
            }
        }

        /// <summary>
        /// The Silverlight project published as the CRM web resource.
        /// </summary>
        public Project FindProject(Guid crmId)
        {
            return _projects.FirstOrDefault(project => project.GetProjectSettings<SilverlightSettings>()?.CrmId == crmId);
        }

        public FileBase FindFile(Guid crmId)
        {
            return AllFiles.FirstOrDefault(file => file.CrmId == crmId);
        }

        public FileBase FindFile(Guid crmId, eXrmToolkitFileType fileType)
        {
            return _projects.Select(project => project.FindFile(crmId, fileType)).FirstOrDefault(file => file != null);
        }

        public T FindFile<T>(Guid crmId) where T : FileBase
        {
            return _projects.Select(project => project.FindFile<T>(crmId)).FirstOrDefault(file => file != null);
        }

        /// <summary>
        /// Saves the XrmToolkit file the organization is kept in.
        /// </summary>
        public void Save()
        {
            XrmToolkitFile?.Save();
        }

        #endregion

        #region Internal Methods

        internal void Attach(XrmToolkitFile file)
        {
            XrmToolkitFile = file;
            foreach (Project project in _projects)
            {
                project.Attach(this);
            }
        }

        #endregion
    }
}
