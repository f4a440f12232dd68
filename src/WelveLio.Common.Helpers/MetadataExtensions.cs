using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Labels and names of the CRM metadata as the generated code shows them (the display names the program shows
    /// are WelveLio.Common.EntityMetadataExtensions').
    /// </summary>
    public static class MetadataExtensions
    {
        #region Public Methods

        /// <summary>
        /// The label in the user's language, else the first label that has text; null when there is none.
        /// </summary>
        public static string ToUserLocalizedString(this Label label)
        {
            string text = label?.UserLocalizedLabel?.Label;
            return string.IsNullOrEmpty(text) ? label?.LocalizedLabels?.Select(l => l.Label).FirstOrDefault(l => !string.IsNullOrEmpty(l)) : text;
        }

        /// <summary>
        /// The attribute of the logical name, or null.
        /// </summary>
        public static AttributeMetadata Find(this AttributeMetadata[] attributes, string logicalName)
        {
            return attributes?.FirstOrDefault(a => a.LogicalName == logicalName);
        }

        /// <summary>
        /// Extension of the code files of the language (".cs", ".vb").
        /// </summary>
        public static string GetFileExtension(this eProgrammingLanguage language)
        {
            return language == eProgrammingLanguage.VisualBasic ? ".vb" : ".cs";
        }

        #endregion
    }
}
