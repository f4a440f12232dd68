/*
 * Chooses the source of proxy class names; because no member is 0, a default value matches
 * neither.
 */
namespace PRINETOR.CrmSolutionManager.Legacy
{
    public enum eProxyClassNamingMethod
    {
        DisplayName = 1,
        LogicalName = 2
    }
}
