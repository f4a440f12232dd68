namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// How the assembly of a project was built.
    /// </summary>
    public enum eBuildType
    {
        VisualStudioBuild
    }
}
