namespace WelveLio.Common
{
    /// <summary>
    /// Group of CRM items in the tree of the "Add items to project" dialog.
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
        PluginAssembly
    }
}
