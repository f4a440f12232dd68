using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// An area, group or sub area of a sitemap, read and written straight on its XML element.
    /// </summary>
    public abstract class BaseSiteMapControl : BaseXMLObject
    {
        #region Constructors

        /// <summary>
        /// Wraps the element, adding it to the parent element if it is not there yet.
        /// </summary>
        protected BaseSiteMapControl(XElement parentElement, XElement element)
            : base(element)
        {
            if (parentElement != null && element.Parent != parentElement)
            {
                parentElement.Add(element);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The element this one is in; setting it moves the element there.
        /// </summary>
        public new XElement ParentElement
        {
            get => Element.Parent;
            set
            {
                if (Element.Parent != null)
                {
                    Element.Remove();
                }
                value?.Add(Element);
            }
        }

        public string Id { get => GetAttributeValue("Id"); set => SetAttributeValue("Id", value); }

        public string Title { get => GetAttributeValue("Title"); set => SetAttributeValue("Title", value); }

        public string Description { get => GetAttributeValue("Description"); set => SetAttributeValue("Description", value); }

        public string ResourceId { get => GetAttributeValue("ResourceId"); set => SetAttributeValue("ResourceId", value); }

        public string DescriptionResourceID { get => GetAttributeValue("DescriptionResourceId"); set => SetAttributeValue("DescriptionResourceId", value); }

        public string Icon { get => GetAttributeValue("Icon"); set => SetAttributeValue("Icon", value); }

        public string License { get => GetAttributeValue("License"); set => SetAttributeValue("License", value); }

        public string Url { get => GetAttributeValue("Url"); set => SetAttributeValue("Url", value); }

        /// <summary>
        /// The title attribute, or the id when there is none.
        /// </summary>
        public string DisplayName => string.IsNullOrEmpty(Title) ? Id : Title;

        /// <summary>
        /// The titles per language (a new list of the elements each time).
        /// </summary>
        public List<TitleObject> Titles => Children("Titles", "Title").Select(element => new TitleObject(element)).ToList();

        /// <summary>
        /// The descriptions per language (a new list of the elements each time).
        /// </summary>
        public List<DescriptionObject> Descriptions => Children("Descriptions", "Description").Select(element => new DescriptionObject(element)).ToList();

        #endregion

        #region Public Methods

        public void AddNewTitle()
        {
            AddChild("Titles", new XElement("Title", new XAttribute("LCID", (int)eLanguageCode.English), new XAttribute("Title", string.Empty)));
        }

        public void AddNewDescription()
        {
            AddChild("Descriptions", new XElement("Description", new XAttribute("LCID", (int)eLanguageCode.English), new XAttribute("Description", string.Empty)));
        }

        #endregion

        #region Protected Methods

        protected void SetAttribute<T>(string name, T value)
        {
            SetAttributeValue(name, Format(value));
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The text of an attribute value as a sitemap has it: lower case booleans, flags as "A,B", nothing for
        /// empty values.
        /// </summary>
        internal static string Format<T>(T value)
        {
            switch (value)
            {
                case null:
                    return null;
                case bool flag:
                    return flag ? "true" : "false";
                case Guid id:
                    return id == Guid.Empty ? null : id.ToString("B");
                case Enum enumValue:
                    return Convert.ToInt64(enumValue) == 0 ? null : enumValue.ToString().Replace(" ", string.Empty);
                default:
                    return value.ToString();
            }
        }

        #endregion

        #region Private Methods

        private IEnumerable<XElement> Children(string containerName, string childName)
        {
            return Element.Element(containerName)?.Elements(childName) ?? Enumerable.Empty<XElement>();
        }

        private void AddChild(string containerName, XElement child)
        {
            XElement container = Element.Element(containerName);
            if (container == null)
            {
                container = new XElement(containerName);
                Element.AddFirst(container);
            }
            container.Add(child);
        }

        #endregion
    }
}
