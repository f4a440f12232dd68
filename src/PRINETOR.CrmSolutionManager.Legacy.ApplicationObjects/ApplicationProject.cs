/*
 * Represents a project whose ProjectType is "Application". Both constructors pass straight to
 * ProjectBase, and the AfterConstruction override adds no setup of its own.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class ApplicationProject : ProjectBase
    {
        public ApplicationProject()
        {
        }

        public ApplicationProject(ProjectCollection Parent, XElement Element) : base(Parent, Element)
        {
        }

        protected override void AfterConstruction()
        {
            
        }

        public override string ProjectType => "Application";
    }
}
