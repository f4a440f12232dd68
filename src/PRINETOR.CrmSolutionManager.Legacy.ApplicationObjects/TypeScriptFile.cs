/*
 * JavaScript file subclass that only changes the reported type to TypeScript, so folder, backup
 * and minification lookups use the TypeScript settings.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class TypeScriptFile : JavascriptFile
    {
        // Constructors

        public TypeScriptFile()
            : base()
        {
            return;
        }

        public TypeScriptFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.TypeScript; } }
    }
}
