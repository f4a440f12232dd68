namespace WelveLio.Common
{
    /// <summary>
    /// Group of CRM items in the tree of the "Add items to project" dialog. The web resource groups are the
    /// ones that <c>WebResource.eType</c> values map to.
    /// </summary>
    public enum eFileCategory
    {
        Chart,
        UserChart,
        SystemChart,
        SystemDashboard,
        FormIntellisense,
        FormTypeScriptIntellisense,
        SiteMap,
        EmailTemplate,
        Template,
        Queries,
        Workflow,
        Report,
        Proxy,
        PluginAssembly,
        WebPages,
        StyleSheets,
        Scripts,
        XmlData,
        Images,
        Silverlight
    }
}
