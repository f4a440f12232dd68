/*
 * Lists when minification runs, each with a display label; Never has value 0 and is therefore the
 * default.
 */
namespace PRINETOR.CrmSolutionManager.Legacy
{
    using PRINETOR.Utils;

    public enum eMinifyMode
    {
        [EnumDisplayValue("Never", (object) null)]
        Never,
        [EnumDisplayValue("Only in Release Mode", (object) null)]
        ReleaseOnly,
        [EnumDisplayValue("Always", (object) null)]
        Always
    }
}
