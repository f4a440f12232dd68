/*
 * Two proxy roles numbered from 1, so a zero value matches neither Primary nor Secondary.
 */
namespace PRINETOR.CrmSolutionManager.Legacy
{
    public enum eProxyType
    {
        Primary = 1,
        Secondary = 2
    }
}
