/*
 * A project kind that differs from ProjectBase only in reporting the fixed ProjectType string
 * "Website".
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using System.Xml.Linq;

    public class WebsiteProject : ProjectBase
    {
        public WebsiteProject()
        {
        }

        public WebsiteProject(ProjectCollection Parent, XElement Element) : base(Parent, Element)
        {
        }

        public override string ProjectType => "Website";
    }
}
