/*
 * JavaScript IntelliSense file link, stored as Base64 content. It is a FileLinkBase, not a web
 * resource. It implements IAutoUpdate through an AutoRefreshOnChanges flag.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class JavaScriptIntellisenseFile : FileLinkBase, IAutoUpdate
	{
		#region Constructors

		public JavaScriptIntellisenseFile() { }
		public JavaScriptIntellisenseFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.JavascriptIntellisense; }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}

		public bool AutoRefreshOnChanges
		{
			// Returns true when the element is missing, so auto-refresh is on unless it has been
			// turned off.
			get { return GetElementValue<bool>("AutoRefreshOnChanges", true); }
			set { SetElementValue<bool>("AutoRefreshOnChanges", value); }
		}

		#endregion
	}
}
