namespace WelveLio.Common
{
    /// <summary>
    /// Language of a project and of the code generated for it.
    /// </summary>
    public enum eProgrammingLanguage
    {
        CSharp,
        VisualBasic,
        NotApplicable
    }
}
