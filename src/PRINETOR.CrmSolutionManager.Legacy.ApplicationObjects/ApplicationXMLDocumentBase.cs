using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    /// <summary>
    /// XML file that contains lists of objects.
    /// </summary>
    public abstract class ApplicationXMLDocumentBase<T> : BaseXMLDocument<T> where T : BaseXMLObject
    {
        //Not public as should only be access via the derived classes.
        protected ApplicationXMLDocumentBase(string FileName, XDocument Document, string ElementName, bool IsCompressed) : base(FileName, Document, ElementName, IsCompressed) { }
    }
}
