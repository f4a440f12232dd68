/*
 * Enumerations that describe web resource files: the numeric type codes, how content is stored in
 * CRM, and broader file categories.
 */
namespace PRINETOR.CrmSolutionManager.Legacy
{
    using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;

    public enum eResourceType
    {
        /// <summary>
        /// Values are explicit and must stay fixed; Unknown is -1 and All is 0, so a
        /// default-initialized eResourceType equals All, not Unknown.
        /// </summary>
        Unknown = -1,
        HTML = 1,
        CSS = 2,
        Javascript = 3,
        XML = 4,
        PNG = 5,
        JPG = 6,
        GIF = 7,
        Silverlight = 8,
        XSL = 9,
        ICO = 10,
        Sitemap = 11, // should always be 11!!!
        Report = 12,
        CustomAssembly = 13,
        UserChart = 14,
        SystemChart = 15,
        JavascriptIntellisense = 16,
        CodeFile = 17,
        ProxyClass = 18,
        TypeScript = 19,
        TypeScriptIntellisense = 20,
        BaseClassFile = 21,
        All = 0
    }

    public enum eCRMFileStorageType
    {
        /// <summary>
        /// Numbered from 1, so a zero value matches neither storage mode.
        /// </summary>
        StringContent = 1,
        Base64StringContent = 2
    }

    /// <summary>
    /// Members take implicit values from 0 in order, so reordering or inserting members changes
    /// their numbers.
    /// </summary>
    public enum eFileCategory
    {
        Script,
        Images,
        Web,
        Reports,
        Charts,
        Other,
        JavaScriptIntellisense,
        TypeScriptIntellisense,
        ProxyClass
    }
}
