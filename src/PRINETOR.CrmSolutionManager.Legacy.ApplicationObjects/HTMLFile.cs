/*
 * HTML web resource, stored as Base64 content. It carries a DebugInfo child object for its debug
 * settings.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class HTMLFile : WebResourceFile, IDebuggable
	{
		#region Constructors

		public HTMLFile() { }
		public HTMLFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.HTML; }
		}

		/// <summary>
		/// The debug settings are read and written as a child object named "DebugInfo".
		/// </summary>
		public DebugInfo DebugInfo
		{
			get { return GetChildObject<DebugInfo>("DebugInfo"); }
			set { SetChildObject("DebugInfo", value); }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
