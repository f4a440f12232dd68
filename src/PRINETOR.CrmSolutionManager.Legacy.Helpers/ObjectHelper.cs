/*
 * Static helpers with two jobs. One maps a resource type to its file category. The other finds an
 * exported type by its short name, and caches each assembly's exported-type list under the
 * assembly's full name so that each assembly's types are listed only once.
 */
using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PRINETOR.CrmSolutionManager.Legacy.Helpers
{
    public static class ObjectHelper
    {
        /// <summary>
        /// Keyed by Assembly.FullName. Entries are added and never removed, and the lock in
        /// FindTypeFromAssembly covers every read and write.
        /// </summary>
        private static Dictionary<string, List<Type>> CachedTypes = new Dictionary<string, List<Type>>();

        public static eFileCategory GetFileCategory(eResourceType ResourceType)
        {
            switch (ResourceType)
            {
                case eResourceType.Javascript:
                case eResourceType.TypeScript: return eFileCategory.Script;
                case eResourceType.HTML:
                case eResourceType.CSS:
                case eResourceType.XML:
                case eResourceType.XSL: return eFileCategory.Web;
                case eResourceType.PNG:
                case eResourceType.JPG:
                case eResourceType.GIF:
                case eResourceType.ICO: return eFileCategory.Images;
                case eResourceType.Report: return eFileCategory.Reports;
                case eResourceType.UserChart:
                case eResourceType.SystemChart: return eFileCategory.Charts;
                case eResourceType.ProxyClass: return eFileCategory.ProxyClass;
                // Any resource type without its own case, CustomAssembly included, falls into
                // Other.
                default: return eFileCategory.Other;
            }
        }

        public static Type FindTypeFromAssembly(Assembly Assembly, string TypeName)
        {
            lock (CachedTypes)
            {
                if (!CachedTypes.ContainsKey(Assembly.FullName))
                    CachedTypes.Add(Assembly.FullName, Assembly.ExportedTypes.ToList());

                // Matches on the simple Name, not the namespace-qualified name. If two exported
                // types share a name, the first in export order wins, and the result is null when
                // nothing matches.
                return CachedTypes[Assembly.FullName].Where(TypeTemp => TypeTemp.Name == TypeName).FirstOrDefault();
            }
        }
    }
}
