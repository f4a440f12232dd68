/*
 * Reads the Solution Explorer selection from the DTE2 automation object and splits it into
 * projects, physical folders, any project items, or a solution-node flag. It also offers helpers
 * for a project item's file name and for looking up a property by name. Each selection method
 * casts SelectedItems to an Array and checks every UIHierarchyItem's Object, so a mixed selection
 * is split by type and results follow selection order.
 */
namespace WelveLio.Extensions
{
    using EnvDTE;
    using EnvDTE80;
    using WelveLio.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class ENVDTE2Extensions
    {
        public static List<Project> GetSelectedProjects(this DTE2 application)
        {
            // SelectedItems is typed as object; casting it to Array lets LINQ's OfType skip any
            // element that is not a UIHierarchyItem.
            var items = (Array)application.ToolWindows.SolutionExplorer.SelectedItems;

            return items.OfType<UIHierarchyItem>()
                        .Where(item => item.Object is Project)
                        .Select(item => item.Object as Project)
                        .ToList();
        }

        /// <summary>
        /// Keeps only project items whose Kind equals the physical-folder constant, so selected
        /// files are left out.
        /// </summary>
        public static List<ProjectItem> GetSelectedFolders(this DTE2 application)
        {
            var items = (Array)application.ToolWindows.SolutionExplorer.SelectedItems;

            //{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}
            return items.OfType<UIHierarchyItem>()
                        .Where(item => item.Object is ProjectItem && ((ProjectItem)item.Object).Kind == Constants.vsProjectItemKindPhysicalFolder)
                        .Select(item => item.Object as ProjectItem)
                        .ToList();
        }

        public static bool IsSolutionNodeSelected(this DTE2 application)
        {
            var items = (Array)application.ToolWindows.SolutionExplorer.SelectedItems;

            // True when at least one selected node wraps the Solution object; an empty selection
            // gives false.
            return items.OfType<UIHierarchyItem>()
                        .Where(item => item.Object is Solution)
                        .Select(item => item.Object as Solution)
                        .Count() > 0;
        }

        public static List<ProjectItem> GetSelectedProjectItems(this DTE2 application)
        {
            List<ProjectItem> items = new List<ProjectItem>();
    
            foreach (UIHierarchyItem obj in (Array)application.ToolWindows.SolutionExplorer.SelectedItems)
            {
                if (obj.Object is ProjectItem)
                {
                    items.Add((ProjectItem)obj.Object);
                }
            }

            return items;
        }
           

        public static string GetFileName(this ProjectItem item)
        {
            return VisualStudioHelper.GetFilePath(item);         
        }

        /// <summary>
        /// Scans linearly, matching names with case-sensitive ordinal equality; a null collection
        /// or no match returns false.
        /// </summary>
        public static bool Contains(this Properties Properties, string PropertyName)
        {
            if (Properties == null)
            {
                return false;
            }

            foreach (Property property in Properties)
            {
                if (property.Name == PropertyName)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
