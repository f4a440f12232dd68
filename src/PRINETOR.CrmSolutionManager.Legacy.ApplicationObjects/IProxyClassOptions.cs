/*
 * Holds the proxy-class naming settings: whether names come from display or logical names, plus a
 * naming pattern string.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using PRINETOR.CrmSolutionManager.Legacy;

    public interface IProxyClassOptions
    {
        eProxyClassNamingMethod ProxyClassNamingMethod { get; set; }
        string ProxyClassNamingPattern { get; set; }
    }
}
