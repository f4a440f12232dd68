using System.Xml.Linq;

namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// A sitemap object over its XML element (the sitemap editor takes any of them by this type to reach its element).
    /// </summary>
    public abstract class BaseXMLObject : PRINETOR.CrmSolutionManager.Legacy.XmlObjects.BaseXMLObject
    {
        protected BaseXMLObject(XElement element)
            : base(null, element)
        {
        }
    }
}
