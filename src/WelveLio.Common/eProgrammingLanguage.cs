namespace WelveLio.Common
{
    /// <summary>
    /// Language of a project and of the code generated for it.
    /// </summary>
    public enum eProgrammingLanguage
    {
        CSharp,
        VisualBasic,
        NotApplicable,

        // Other spellings of VisualBasic used by the code generators and the new solution wizard
        VisualBasicDotNet = VisualBasic,
        VBDotNet = VisualBasic,
        VBNET = VisualBasic,
        VB = VisualBasic
    }
}
