namespace WelveLio.Common
{
    /// <summary>
    /// Which settings the proxy classes of a project are generated with. The names that the different
    /// parts of the program use for "the organisation's settings" and "the project's own settings" share
    /// their value.
    /// </summary>
    public enum eProxyClassGenerationOptions
    {
        UseOrganizationSettings,
        UseOrganizationDefaults = UseOrganizationSettings,
        OrganizationDefaults = UseOrganizationSettings,
        OrganizationDefault = UseOrganizationSettings,
        UseProjectSettings,
        Custom = UseProjectSettings,
        CustomPerProject = UseProjectSettings,
        LeaveUnchanged,
        GenerateAllFiles,
        SdkProxyClasses,
        EarlyBoundXml
    }
}
