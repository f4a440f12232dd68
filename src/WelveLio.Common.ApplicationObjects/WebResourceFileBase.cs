namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A file linked to a CRM web resource.
    /// </summary>
    public abstract class WebResourceFileBase : FileBase
    {
    }

    /// <summary>
    /// A script or style sheet web resource: it can be minified, and built by a gulp task, before it is published.
    /// </summary>
    public abstract class MinifiableWebResourceBase : WebResourceFileBase, IGulpable
    {
        public eMinifyMode MinifyMode { get; set; }

        public string GulpTaskName { get; set; }

        public string GulpOutputFile { get; set; }

        public bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }
    }

    /// <summary>
    /// A file that a gulp task builds before it is published.
    /// </summary>
    public interface IGulpable
    {
        string GulpTaskName { get; set; }

        /// <summary>
        /// The file the task writes, which is what is published.
        /// </summary>
        string GulpOutputFile { get; set; }

        bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }
    }
}
