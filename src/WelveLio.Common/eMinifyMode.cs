namespace WelveLio.Common
{
    /// <summary>
    /// When a script or style sheet is minified before it is published: per project (Release, Debug,
    /// CRMDebug) or per file, where Default follows the project.
    /// </summary>
    public enum eMinifyMode
    {
        Default,
        ForceMinified,
        ForceUnMinified,
        Release,
        Debug,
        CRMDebug
    }
}
