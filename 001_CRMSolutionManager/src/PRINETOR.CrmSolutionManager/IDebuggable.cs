namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    internal interface IDebuggable
    {
        PRINETOR.CrmSolutionManager.Legacy.DebugInfo DebugInfo { get; set; }
    }
}
