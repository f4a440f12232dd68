/*
 * String helpers for LINQ to XML: one returns an element's inner markup, the other serialises a
 * whole document.
 */
namespace WelveLio.Extensions
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml.Linq;

    public static class CommonExtensions
    {
        public static string GetInnerXml(this XElement element)
        {
            using (var reader = element.CreateReader())
            {
                reader.MoveToContent();
                // Returns the children's markup without the element's own start and end tags.
                return reader.ReadInnerXml();
            }
        }       

        public static string ToStringWithDeclaration(this XDocument doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException(nameof(doc));
            }

            StringBuilder stringBuilder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(stringBuilder))
            {
                // Saving through a TextWriter writes the XML declaration, unlike
                // XDocument.ToString; StringWriter reports UTF-16, so the declaration names that
                // encoding.
                doc.Save(stringWriter);
            }

            return stringBuilder.ToString();
        }
    }
}
