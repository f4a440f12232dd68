/*
 * Exposes a read-write flag that switches automatic refresh on changes on or off.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    internal interface IAutoUpdate
    {
        bool AutoRefreshOnChanges { get; set; }
    }
}
