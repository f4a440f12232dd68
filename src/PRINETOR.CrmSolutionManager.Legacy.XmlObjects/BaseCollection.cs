/*
 * Internal empty class whose constructor only calls the object constructor.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    class BaseCollection
    {
        public BaseCollection() : base()
        {
        }
    }
}
