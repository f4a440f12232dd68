namespace WelveLio.Common
{
    /// <summary>
    /// How early-bound proxy classes and their enums are generated.
    /// </summary>
    public enum eProxyClassGenerationMethod
    {
        CrmSvcUtil,
        SvcUtil,
        XrmToolkit,
        XrmSchema,
        EarlyBound,
        NormalOperation,
        PLACode,
        GlobalOptionsets,
        WebResourcePicklist
    }
}
