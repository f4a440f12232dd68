namespace WelveLio.Common
{
    /// <summary>
    /// Kind of a Visual Studio project that can be linked to CRM.
    /// </summary>
    public enum eProjectType
    {
        ProjectOnly,
        Plugin,
        Wcf,
        WebResource,
        Reports,
        Charts,
        Silverlight,
        WebSite,
        PortalExtensions
    }
}
