/*
 * Extension methods on EnvDTE projects and project items. They resolve a project's file path and
 * directory through a chain of fallbacks, log every project property, and flatten the item tree
 * into a list. The item-flattening overloads call each other recursively: the Project overload
 * hands each top-level item to the ProjectItem overload.
 */
namespace WelveLio.Extensions
{
    using BitFactory.Logging;
    using EnvDTE;
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal static class ProjectExtensions
    {
        /// <summary>
        /// Returns full project filename on disk for a DTE Project instance
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static string GetProjectFileName(this EnvDTE.Project project)
        {
            // Tries FullName, then the FullPath and LocalPath properties, then Name, moving on
            // only while the result is null or empty. Any exception from a step is swallowed, so
            // the method may return an empty string, and the last step yields a name rather than a
            // path.
            string retVal = string.Empty;
            try
            {
                retVal = project.FullName;
            }
            catch (Exception)
            { }
            if (string.IsNullOrEmpty(retVal))
            {
                try
                {
                    retVal = project.Properties.Item("FullPath").Value.ToString();
                }
                catch (Exception)
                { }

            }
            if (string.IsNullOrEmpty(retVal))
            {
                try
                {
                    retVal = project.Properties.Item("LocalPath").Value.ToString();
                }
                catch (Exception)
                {}
            }
            if (string.IsNullOrEmpty(retVal))
            {
                try
                {
                    retVal = project.Name;
                }
                catch (Exception)
                { }
            }
            return retVal;
        }

        /// <summary>
        /// Returns project directory for a DTE Project instance
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static string GetProjectDirectory(this EnvDTE.Project project)
        {
            string retVal = GetProjectFileName(project);
            if (!string.IsNullOrEmpty(retVal))
            {
                // Appends a backslash to the parent directory, e.g. C:\src\App\App.csproj becomes
                // C:\src\App\; a bare name from the last fallback has no directory part, so only a
                // backslash remains.
                retVal = string.Format(@"{0}\", System.IO.Path.GetDirectoryName(retVal));
            }
            return retVal;
        }

        public static void EnumerateProjectProperties(this EnvDTE.Project Project)
        {
            AssemblyLogger.LogInfo("EnumerateProjectProperties called.");
            AssemblyLogger.LogInfo("Project != null: " + (Project != null).ToString());

            if (Project.Properties != null)
            {
                foreach (EnvDTE.Property prop in Project.Properties)
                {
                    // Each property is read in its own try, so a Value getter that throws skips
                    // just that property without logging it.
                    try
                    {
                        if (prop.Value != null)
                        {
                            AssemblyLogger.LogDebug("Property Name: " + prop.Name + "; Property Value: " + prop.Value.ToString());
                        }
                        else
                        {
                            AssemblyLogger.LogDebug("Property Name: " + prop.Name + "; Property Value: null");
                        }
                    }
                    catch
                    { }
                }
            }
        }

        public static List<ProjectItem> GetAllProjectItems(this EnvDTE.Project project)
        {
            List<ProjectItem> allProjectItems = new List<ProjectItem>();

            // A null project or null ProjectItems gives an empty list; top-level items are not
            // added here because the ProjectItem overload adds each one itself.
            if (project?.ProjectItems != null)
            {
                foreach (ProjectItem item in project.ProjectItems)
                {
                    allProjectItems.AddRange(item.GetAllProjectItems());
                }
            }

            return allProjectItems;
        }

        public static List<ProjectItem> GetAllProjectItems(this ProjectItem projectItem)
        {
            List<ProjectItem> allProjectItems = new List<ProjectItem>();

            // The item itself comes before its descendants, giving a depth-first pre-order list;
            // e.g. folder F holding a.cs yields [F, a.cs].
            allProjectItems.Add(projectItem);

            if (projectItem.ProjectItems != null)
            {
                foreach (ProjectItem item in projectItem.ProjectItems)
                {
                    allProjectItems.AddRange(item.GetAllProjectItems());
                }
            }

            return allProjectItems;
        }
    }
}
