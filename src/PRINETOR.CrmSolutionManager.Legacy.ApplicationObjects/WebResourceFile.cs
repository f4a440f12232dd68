namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using System.Xml.Linq;

    /// <summary>
    /// Common base for web resource file kinds, adding IPublishOnSave to FileLinkBase; each
    /// subclass supplies its own type and storage mode.
    /// </summary>
    public abstract class WebResourceFile : FileLinkBase, IPublishOnSave
    {
        protected WebResourceFile()
        {
        }

        protected WebResourceFile(FileCollection Parent, XElement Element) : base(Parent, Element)
        {
        }
    }
}
