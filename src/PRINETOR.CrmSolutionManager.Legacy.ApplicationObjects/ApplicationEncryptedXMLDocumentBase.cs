using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using PRINETOR.Utils;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    /// <summary>
    /// XML file that is encrypted which contains lists of objects.
    /// </summary>
    public abstract class ApplicationEncryptedXMLDocumentBase<T> : BaseXMLEncryptedDocument<T> where T : BaseXMLObject
    {
        //Not public as should only be access via the derived classes.
        protected ApplicationEncryptedXMLDocumentBase(string FileName, XDocument Document, string ElementName, bool IsCompressed) : base(FileName, Document, ElementName, IsCompressed) { }
    }
}
