namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A file generated from the metadata of one entity.
    /// </summary>
    public interface IEntityBased
    {
        string EntityLogicalName { get; }
    }

    /// <summary>
    /// A file generated from one option set.
    /// </summary>
    public interface IEnumMetadataFile : IEntityBased
    {
        string OptionSetName { get; }
    }

    /// <summary>
    /// A JavaScript or TypeScript intellisense file.
    /// </summary>
    public abstract class IntellisenseFileBase : FileBase
    {
        /// <summary>
        /// Version of the generator that wrote the file.
        /// </summary>
        public int IntellisenseVersion { get; set; }
    }

    /// <summary>
    /// The JavaScript intellisense of a form.
    /// </summary>
    public class JavaScriptIntellisenseFile : IntellisenseFileBase, IEntityBased
    {
        public string EntityLogicalName { get; set; }

        public bool AutoRefreshOnChanges { get; set; }
    }

    /// <summary>
    /// The TypeScript definitions of a form.
    /// </summary>
    public class TypeScriptIntellisenseFile : IntellisenseFileBase, IEntityBased
    {
        public string EntityLogicalName { get; set; }

        public bool AutoRefreshOnChanges { get; set; }
    }

    /// <summary>
    /// The TypeScript enum of an option set.
    /// </summary>
    public class TypeScriptEnumIntellisenseFile : IntellisenseFileBase, IEnumMetadataFile
    {
        public string OptionSetName { get; set; }

        /// <summary>
        /// The entity of a local option set; null for a global one.
        /// </summary>
        public string EntityLogicalName { get; set; }

        public bool IsGlobal { get; set; }

        public bool AutoRefreshOnChanges { get; set; }
    }

    /// <summary>
    /// The JavaScript intellisense of the Xrm client API, shared by the forms' files.
    /// </summary>
    public class JavaScriptIntellisenseCommonFile : IntellisenseFileBase
    {
    }

    /// <summary>
    /// The TypeScript definitions of the Xrm client API, shared by the forms' files.
    /// </summary>
    public class TypeScriptIntellisenseCommonFile : IntellisenseFileBase
    {
    }
}
