/*
 * Defines the ways a debug session can be launched, each with the label shown to users through
 * EnumDisplayValue.
 */
namespace PRINETOR.CrmSolutionManager.Legacy
{
    using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;
    using PRINETOR.Utils;

    /// <summary>
    /// None is the first member and so has value 0, which means an unset eDebugType means no
    /// debugging.
    /// </summary>
    public enum eDebugType
    {
        [EnumDisplayValue("None", (object) null)]
        None,
        [EnumDisplayValue("Create Entity", (object) null)]
        CreateEntity,
        [EnumDisplayValue("Edit Entity", (object) null)]
        EditEntity,
        [EnumDisplayValue("Open Web Resource Directly", (object) null)]
        OpenWebResource,
        [EnumDisplayValue("Custom URL", (object) null)]
        CustomURL
    }
}
