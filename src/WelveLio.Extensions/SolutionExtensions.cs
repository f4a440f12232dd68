/*
 * Flattens a solution into lists of projects and of project items. GetAllProjects walks the
 * top-level projects and, through each item's SubProject, the projects nested under them.
 * GetAllProjectItems instead walks only the item trees of the top-level projects, using the
 * ProjectExtensions overloads.
 */
namespace WelveLio.Extensions
{
    using EnvDTE;
    using System.Collections.Generic;
    using System.Linq;

    internal static class SolutionExtensions
    {
        public static List<Project> GetAllProjects(this Solution solution)
        {
            List<Project> allProjects = new List<Project>();

            foreach (Project project in solution.Projects.OfType<Project>())
            {
                // Each top-level project comes before its nested projects in the result.
                allProjects.Add(project);
                allProjects.AddRange(project.GetAllSubProjects());
            }

            return allProjects;
        }

        public static List<Project> GetAllSubProjects(this Project parentProject)
        {
            List<Project> allSubProjects = new List<Project>();

            if (parentProject != null &&
                parentProject.ProjectItems != null)
            {
                foreach (var subProject in parentProject.ProjectItems.OfType<ProjectItem>())
                {
                    // A sub-project already in this call's list, including ones added by deeper
                    // recursion, is skipped. The check does not span separate calls, so
                    // GetAllProjects does not remove duplicates across top-level projects.
                    if (subProject.SubProject != null &&
                        !allSubProjects.Contains(subProject.SubProject))
                    {
                        allSubProjects.Add(subProject.SubProject);
                        allSubProjects.AddRange(subProject.SubProject.GetAllSubProjects());
                    }
                }
            }

            return allSubProjects;
        }

        public static List<ProjectItem> GetAllProjectItems(this Solution solution)
        {
            List<ProjectItem> allProjectItems = new List<ProjectItem>();

            if (solution.Projects != null)
            {
                foreach (Project project in solution.Projects)
                {
                    allProjectItems.AddRange(project.GetAllProjectItems());
                }
            }

            return allProjectItems;
        }
    }
}
