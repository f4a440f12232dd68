/*
 * Abstract shared base for the image web resources; it only forwards its constructors.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public abstract class ImageFile : WebResourceFile
	{
		#region Protected Constructors
		protected ImageFile()
			: base()
		{ }
		protected ImageFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{ }
		#endregion
	}
}
