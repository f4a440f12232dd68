using PRINETOR.Utils;
using System.IO;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    /// <summary>
    /// XML file that is encrypted which contains lists of objects.
    /// </summary>
    public abstract class BaseXMLEncryptedDocument<T> : BaseXMLDocument<T> where T : BaseXMLObject
    {
        //Not public as should only be access via the derived classes.
        protected BaseXMLEncryptedDocument(string FileName, XDocument Document, string ElementName, bool IsCompressed) : base(FileName, Document, ElementName, IsCompressed) { }

        /// <summary>
        /// Quick static load for a file.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static T LoadEncryptedFile(string FileName)
        {
            // The whole file is read as text, decrypted to an XML string, then parsed; a failure
            // at any step throws.
            string rawFile = File.ReadAllText(FileName);
            string decodedText = new PRINETOR.Utils.Encryption().Decrypt(rawFile);
            XDocument z = XDocument.Parse(decodedText);

            // T needs a public constructor taking only an XDocument and must derive from this
            // class, or the invoke or cast fails.
            System.Reflection.ConstructorInfo cInfo = typeof(T).GetConstructor(new System.Type[] { typeof(XDocument) });
            BaseXMLEncryptedDocument<T> theObject = (BaseXMLEncryptedDocument<T>)cInfo.Invoke(new object[] { z });
            // Set after construction because that constructor receives only the document.
            theObject.mFileName = FileName;
            return theObject as T;
        }

        /// <summary>
        /// Gets the contents of the file, but encrypted.
        /// </summary>
        /// <returns></returns>
        protected override MemoryStream GetFileContents()
        {
            // The plain contents from the base are encrypted; the base stream is disposed and a
            // new stream returned.
            using (MemoryStream Stream = base.GetFileContents())
                return new PRINETOR.Utils.Encryption().Encrypt(Stream.ToArray());
        }
    }
}
