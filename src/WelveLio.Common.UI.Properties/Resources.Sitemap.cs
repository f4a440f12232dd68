using System.IO;
using System.Reflection;

namespace WelveLio.Common.UI.Properties
{
    /// <summary>
    /// The sitemap editor's resources: the editors' layouts for an area, a group and a sub area (the dashboards'
    /// sub area of CRM 2013 and later has its default dashboard too), the titles CRM shows for the resource ids of
    /// the navigation, and CRM's customisation labels. Each is an XML file embedded beside this class.
    /// </summary>
    internal partial class Resources
    {
        #region Properties

        internal static string AreaLayout => Read("AreaLayout.xml");

        internal static string GroupLayout => Read("GroupLayout.xml");

        internal static string SubAreaLayout => Read("SubAreaLayout.xml");

        internal static string SubAreaLayout_2013 => Read("SubAreaLayout_2013.xml");

        internal static string NavigationTitles => Read("NavigationTitles.xml");

        internal static string CrmLabels => Read("CrmLabels.xml");

        #endregion

        #region Private Methods

        private static string Read(string fileName)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).Namespace + "." + fileName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion
    }
}
