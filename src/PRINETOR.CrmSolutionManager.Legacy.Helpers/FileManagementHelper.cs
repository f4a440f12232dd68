using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using CrmOrganization = WelveLio.Common.ApplicationObjects.CrmOrganization;
using XrmToolkitFile = WelveLio.Common.ApplicationObjects.XrmToolkitFile;

namespace PRINETOR.CrmSolutionManager.Legacy.Helpers
{
    /// <summary>
    /// Moves the settings of a solution linked by CRM Solution Manager (its .crmsm file) to an XrmToolkit file: the
    /// organizations, their projects (plug-in, report, Silverlight and other projects) and their linked web
    /// resources, reports, sitemaps and charts.
    /// </summary>
    public static class FileManagementHelper
    {
        #region Member Variables

        /// <summary>
        /// The kind of linked file of each kind of CRM Solution Manager file that XrmToolkit links too.
        /// </summary>
        private static readonly Dictionary<eResourceType, eXrmToolkitFileType> _fileTypes = new Dictionary<eResourceType, eXrmToolkitFileType>
        {
            { eResourceType.HTML, eXrmToolkitFileType.HtmlWebResource },
            { eResourceType.CSS, eXrmToolkitFileType.CssWebResource },
            { eResourceType.Javascript, eXrmToolkitFileType.JavaScriptWebResource },
            { eResourceType.TypeScript, eXrmToolkitFileType.TypeScriptWebResource },
            { eResourceType.XML, eXrmToolkitFileType.XmlWebResource },
            { eResourceType.XSL, eXrmToolkitFileType.XSL },
            { eResourceType.PNG, eXrmToolkitFileType.PNG },
            { eResourceType.JPG, eXrmToolkitFileType.JPG },
            { eResourceType.GIF, eXrmToolkitFileType.GIF },
            { eResourceType.ICO, eXrmToolkitFileType.ICO },
            { eResourceType.Silverlight, eXrmToolkitFileType.Silverlight },
            { eResourceType.Sitemap, eXrmToolkitFileType.SiteMap },
            { eResourceType.Report, eXrmToolkitFileType.Report },
            { eResourceType.UserChart, eXrmToolkitFileType.UserChart },
            { eResourceType.SystemChart, eXrmToolkitFileType.SystemChart }
        };

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the XrmToolkit file of the solution from its .crmsm file and loads it into the file controller.
        /// </summary>
        /// <param name="backupLegacyFile">Renames the .crmsm file (.crmsm.bak) once migrated, so that it is not migrated again.</param>
        public static void MigrateFileToXrmToolkit(FileController fileController, string solutionName, bool backupLegacyFile)
        {
            string legacyFileName = FileHelper.GetSuggestedCrmSolutionManagerFileName(solutionName);
            string xrmToolkitFileName = WelveLio.Common.Helpers.FileHelper.GetSuggestedXrmToolkitFileName(solutionName);
            AssemblyLogger.LogInfo($"Migrating '{legacyFileName}' to '{xrmToolkitFileName}'.");
            try
            {
                CRMSolutionFile legacyFile = CRMSolutionFile.LoadFile(legacyFileName);
                XrmToolkitFile xrmToolkitFile = new XrmToolkitFile { FileName = xrmToolkitFileName };
                foreach (CRMOrganization legacyOrganization in legacyFile.Organizations)
                {
                    xrmToolkitFile.AddOrganization(MigrateOrganization(legacyOrganization));
                }
                xrmToolkitFile.Save();
                if (backupLegacyFile)
                {
                    File.Move(legacyFileName, legacyFileName + ".bak");
                }
                fileController.LoadXrmToolkitFile(xrmToolkitFileName);
                fileController.LoadUserSolutionSettingsFile(WelveLio.Common.Helpers.FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(solutionName));
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "The CRM Solution Manager file could not be migrated: " + legacyFileName);
            }
        }

        #endregion

        #region Private Methods

        private static CrmOrganization MigrateOrganization(CRMOrganization legacyOrganization)
        {
            CrmOrganization organization = new CrmOrganization
            {
                OrganizationURL = legacyOrganization.OrganizationURL,
                HomeRealmUri = legacyOrganization.HomeRealmUri,
                OrganizationName = legacyOrganization.OrganizationName,
                OrganizationDisplayName = legacyOrganization.OrganizationDisplayName,
                UserFriendlyName = string.IsNullOrEmpty(legacyOrganization.OrganizationDisplayName) ? legacyOrganization.OrganizationName : legacyOrganization.OrganizationDisplayName,
                OrganizationVersion = legacyOrganization.OrganizationVersion
            };
            if (legacyOrganization.CurrentSolution != null && legacyOrganization.CurrentSolution.Id != Guid.Empty)
            {
                organization.SelectedSolution = new CrmSolution
                {
                    Id = legacyOrganization.CurrentSolution.Id,
                    LogicalName = "solution",
                    Name = legacyOrganization.CurrentSolution.Name
                };
            }
            foreach (ProjectBase legacyProject in legacyOrganization.Projects)
            {
                Project project = new Project
                {
                    Name = legacyProject.Name,
                    ProjectPreferences = organization.OrganizationPreferences.Clone(),
                    ProjectSettings = ProjectSettingsOf(legacyProject.ProjectType)
                };
                foreach (FileLinkBase legacyFile in legacyProject.Files)
                {
                    if (_fileTypes.TryGetValue(legacyFile.FileType, out eXrmToolkitFileType fileType))
                    {
                        FileBase file = FileBase.NewFile(fileType);
                        file.CrmId = legacyFile.CRMId;
                        file.RelativeFilePath = legacyFile.RelativeFilePath;
                        project.AddFile(file);
                    }
                    else
                    {
                        AssemblyLogger.LogInfo($"The link of '{legacyFile.RelativeFilePath}' ({legacyFile.FileType}) is not migrated.");
                    }
                }
                organization.AddProject(project);
            }
            return organization;
        }

        private static ProjectSettingsBase ProjectSettingsOf(string legacyProjectType)
        {
            switch (legacyProjectType)
            {
                case "Assembly":
                    return new PluginSettings();
                case "Report":
                    return new ReportSettings();
                case "Silverlight":
                    return new SilverlightSettings();
                case "Website":
                    return new WebsiteSettings();
                default:
                    return null;
            }
        }

        #endregion
    }
}
