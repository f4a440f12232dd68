namespace WelveLio.Common
{
    /// <summary>
    /// Which CRM name the generated proxy classes and members are named after.
    /// </summary>
    public enum eProxyClassNamingConvention
    {
        DisplayName,
        LogicalName,
        SchemaName
    }
}
