/*
 * Project kind whose ProjectType "Silverlight" is written to the element and resolved back to this
 * class name when projects load.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class SilverlightProject : ProjectBase
    {
        // Constructors

        public SilverlightProject()
            : base()
        {
            return;
        }

        public SilverlightProject(ProjectCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override string ProjectType
        { get { return "Silverlight"; } }
    }
}
