using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using EnvDTE;
using VSLangProj;
using WelveLio.Common.ApplicationObjects;
using Project = EnvDTE.Project;
using Solution = EnvDTE.Solution;

namespace WelveLio.Helpers
{
    public static partial class VisualStudioHelper
    {
        #region Member Variables

        /// <summary>
        /// The assembly of each reference: a file of the CRM SDK's reference folder, or a framework assembly.
        /// </summary>
        private static readonly Dictionary<eVsProjectReference, string> _referenceAssemblies = new Dictionary<eVsProjectReference, string>
        {
            [eVsProjectReference.MicrosoftCrmSdkProxy] = "Microsoft.Crm.Sdk.Proxy.dll",
            [eVsProjectReference.MicrosoftXrmClient] = "Microsoft.Xrm.Client.dll",
            [eVsProjectReference.MicrosoftXrmSdk] = "Microsoft.Xrm.Sdk.dll",
            [eVsProjectReference.MicrosoftXrmSdkDeployment] = "Microsoft.Xrm.Sdk.Deployment.dll",
            [eVsProjectReference.MicrosoftXrmSdkWorkflow] = "Microsoft.Xrm.Sdk.Workflow.dll",
            [eVsProjectReference.SystemActivities] = "System.Activities",
            [eVsProjectReference.SystemRuntimeSerialization] = "System.Runtime.Serialization",
            [eVsProjectReference.SSCrmLinq] = "SS.Crm.Linq.dll"
        };

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the references to the project: the CRM SDK's assemblies from the reference folder of the
        /// organization's CRM version, the framework's by name. A reference the project has already is kept.
        /// </summary>
        public static void AddCRMReferencesToProject(UserSettings userSettings, CrmOrganization organization, Solution solution, Project project, eVsProjectReference references)
        {
            VSProject vsProject = (VSProject)project.Object;
            string referenceDirectory = ILMergeHelper.ReferenceDirectory(organization);
            foreach (KeyValuePair<eVsProjectReference, string> reference in _referenceAssemblies.Where(r => references.HasFlag(r.Key)))
            {
                string name = reference.Value.EndsWith(".dll") ? Path.GetFileNameWithoutExtension(reference.Value) : reference.Value;
                if (vsProject.References.Cast<Reference>().Any(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                string path = reference.Value.EndsWith(".dll") ? Path.Combine(referenceDirectory, reference.Value) : reference.Value;
                AssemblyLogger.LogInfo("Adding the reference '{0}' to the project '{1}'.", path, project.Name);
                vsProject.References.Add(path);
            }
        }

        #endregion
    }
}
