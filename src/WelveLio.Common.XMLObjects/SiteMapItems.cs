using System.Xml.Linq;

namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// A &lt;Title&gt; of an area, group or sub area in one language.
    /// </summary>
    public class TitleObject : BaseXMLObject
    {
        public TitleObject(XElement element)
            : base(element)
        {
        }

        public eLanguageCode LCID { get => GetAttributeValue("LCID", eLanguageCode.English); set => SetAttributeValue("LCID", ((int)value).ToString()); }

        public string Title { get => GetAttributeValue("Title"); set => SetAttributeValue("Title", value); }
    }

    /// <summary>
    /// A &lt;Description&gt; of an area, group or sub area in one language.
    /// </summary>
    public class DescriptionObject : BaseXMLObject
    {
        public DescriptionObject(XElement element)
            : base(element)
        {
        }

        public eLanguageCode LCID { get => GetAttributeValue("LCID", eLanguageCode.English); set => SetAttributeValue("LCID", ((int)value).ToString()); }

        public string Description { get => GetAttributeValue("Description"); set => SetAttributeValue("Description", value); }
    }

    /// <summary>
    /// A &lt;Privilege&gt; a sub area needs on an entity.
    /// </summary>
    public class PrivilegeItem : BaseXMLObject
    {
        public PrivilegeItem(XElement element)
            : base(element)
        {
        }

        public string Entity { get => GetAttributeValue("Entity"); set => SetAttributeValue("Entity", value); }

        public ePrivilege Privilege { get => GetAttributeValue<ePrivilege>("Privilege"); set => SetAttributeValue("Privilege", BaseSiteMapControl.Format(value)); }
    }
}
