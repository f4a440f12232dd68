namespace WelveLio.Common
{
    /// <summary>
    /// Kind of a file linked to CRM, or of the CRM item behind it. Names that the different parts of the
    /// program use for the same kind share its value.
    /// </summary>
    public enum eXrmToolkitFileType
    {
        Unknown,
        Undefined = Unknown,

        #region Web resources

        WebResource,
        WebResourceFile,
        WebResourceDependencyFile,
        JavaScriptWebResource,
        JsFile = JavaScriptWebResource,
        Script = JavaScriptWebResource,
        JsFileMin,
        TypeScriptWebResource,
        TypeScriptFile = TypeScriptWebResource,
        TypeScriptDefinitionFile,
        CssWebResource,
        CSS = CssWebResource,
        HtmlWebResource,
        HTML = HtmlWebResource,
        Html = HtmlWebResource,
        Webresource_HTML = HtmlWebResource,
        XmlWebResource,
        XML = XmlWebResource,
        XSL,
        PNG,
        JPG,
        GIF,
        ICO,
        Webresource_IMAGE,
        Silverlight,
        SilverlightApplication = Silverlight,
        ResxFile,

        #endregion

        #region CRM records

        UserChart,
        ChartUser = UserChart,
        SavedQueryVisualizations = UserChart,
        SystemChart,
        ChartSystem = SystemChart,
        SavedQueryVisualization = SystemChart,
        Report,
        ReportFile = Report,
        SiteMap,
        SitemapFile = SiteMap,
        EmailTemplate,
        EmailTemplates = EmailTemplate,
        Workflow,
        Processes = Workflow,
        CustomAction,
        BusinessRuleWorkflow,
        ActionCallWorkflow,
        SavedQuery,
        GlobalView = SavedQuery,
        View,
        UserView,
        FORM,
        SystemFormDialog,
        DashboardXMLFile,
        DashboardJSONFile,
        ApplicationRibbon,
        MobileApp,
        SecurityRole,
        CrmEntity,
        CrmEntityProperty,
        OptionSet,
        MetadataFile,
        Metadata = MetadataFile,

        #endregion

        #region Plug-ins

        PluginAssembly,
        PluginType,
        Plugin,
        PluginTypeConfig,
        PluginConfigFile = PluginTypeConfig,
        PluginRegistration = PluginTypeConfig,
        RegisteredPluginStep,

        #endregion

        #region Generated code and intellisense

        ProxyClass,
        EarlyBoundProxyClass = ProxyClass,
        EarlyBoundProxyClass_LegacyTyping,
        EnumProxyClass,
        OptionSetEnumFile = EnumProxyClass,
        OptionSetEnumFile_LegacyTyping,
        OptionSetNamespaceFile_LegacyTyping,
        ServiceContext,
        ServiceContextFile = ServiceContext,
        Enums,
        BaseClassFile,
        JavaScriptBaseClass = BaseClassFile,
        IntellisenseFile,
        EnumIntellisenseFile,
        JavaScriptIntellisense,
        SystemForm,
        FormJavaScriptIntellisense = SystemForm,
        TypeScriptIntellisense,
        TypeScriptFormIntellisense,
        FormTypeScriptIntellisense = TypeScriptFormIntellisense,
        TypeScriptEnumIntellisense,
        TypeScriptEnumIntellisenseFile = TypeScriptEnumIntellisense,
        TypeScriptEnumIntellisenseDirectory

        #endregion
    }
}
