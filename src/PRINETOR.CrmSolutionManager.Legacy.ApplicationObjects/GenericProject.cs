/*
 * Plain project with no extra settings beyond ProjectBase; its ProjectType string is "Generic".
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class GenericProject : ProjectBase
	{
		#region Constructors
		public GenericProject():base()
		{
		}
		public GenericProject(ProjectCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties
		public override string ProjectType
		{
			get { return "Generic"; }
		}
		#endregion
	}
}
