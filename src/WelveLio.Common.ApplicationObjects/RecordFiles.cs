namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A personal chart (user query visualization).
    /// </summary>
    public class UserChart : FileBase
    {
    }

    /// <summary>
    /// A system chart (saved query visualization).
    /// </summary>
    public class SystemChart : FileBase
    {
    }

    /// <summary>
    /// A report (RDL) file.
    /// </summary>
    public class ReportFile : FileBase
    {
    }

    public class SitemapFile : FileBase
    {
    }

    public class EmailTemplateFile : FileBase
    {
    }

    /// <summary>
    /// A system view.
    /// </summary>
    public class SavedQuery : FileBase
    {
    }

    /// <summary>
    /// A personal view.
    /// </summary>
    public class UserQuery : FileBase
    {
    }

    /// <summary>
    /// A process (workflow, action...).
    /// </summary>
    public abstract class WorkflowFile : FileBase
    {
    }

    /// <summary>
    /// A process kept as its XAML definition.
    /// </summary>
    public class WorkflowXamlFile : WorkflowFile
    {
    }

    /// <summary>
    /// A form or dashboard definition.
    /// </summary>
    public class SystemFormFile : FileBase
    {
    }

    /// <summary>
    /// The registration of a plug-in assembly (its types, steps and images) as JSON.
    /// </summary>
    public class PluginConfiguration : FileBase
    {
    }

    /// <summary>
    /// The metadata of an entity.
    /// </summary>
    public class EntityMetadataFile : FileBase
    {
        public string EntityLogicalName { get; set; }
    }
}
