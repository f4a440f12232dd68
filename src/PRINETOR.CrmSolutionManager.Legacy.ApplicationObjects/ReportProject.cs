/*
 * Project kind whose ProjectType is "Report", the value ProjectCollection turns back into this
 * class name when it loads saved projects.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class ReportProject : ProjectBase
    {
        // Constructors

        public ReportProject()
            : base()
        {
            return;
        }

        public ReportProject(ProjectCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override string ProjectType
        { get { return "Report"; } }
    }
}
