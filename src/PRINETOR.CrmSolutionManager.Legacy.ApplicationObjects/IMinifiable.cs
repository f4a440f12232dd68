/*
 * Gives an object a read-write eMinifyMode that chooses whether minification happens never, only
 * in release, or always.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using PRINETOR.CrmSolutionManager.Legacy;

    internal interface IMinifiable
    {
        eMinifyMode MinifyMode { get; set; }
    }
}
