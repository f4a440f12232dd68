/*
 * Gives an object read-write debug settings of the DebugInfo type, named here by its full
 * namespace.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    internal interface IDebuggable
    {
        PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects.DebugInfo DebugInfo { get; set; }
    }
}
