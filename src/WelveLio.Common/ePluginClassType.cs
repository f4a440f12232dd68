namespace WelveLio.Common
{
    /// <summary>
    /// Kind of base class a linked plug-in class file is generated from.
    /// </summary>
    public enum ePluginClassType
    {
        PluginAssemblyFile,
        WorkflowAssemblyFile
    }
}
