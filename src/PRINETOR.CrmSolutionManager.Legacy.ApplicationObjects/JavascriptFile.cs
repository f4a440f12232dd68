/*
 * JavaScript web resource, stored as Base64 content. It combines the debug settings of
 * IDebuggable, held as a DebugInfo child object, with the minify mode of IMinifiable, held as a
 * MinifyMode element.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class JavascriptFile : WebResourceFile, IDebuggable, IMinifiable
	{
		#region Constructors

		public JavascriptFile() { }
		public JavascriptFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.Javascript; }
		}

		public DebugInfo DebugInfo
		{
			get { return GetChildObject<DebugInfo>("DebugInfo"); }
			set { SetChildObject("DebugInfo", value); }
		}
		
		public eMinifyMode MinifyMode
		{
			get
			{
				// Never is returned when no MinifyMode element exists.
				return GetElementValue<eMinifyMode>("MinifyMode", eMinifyMode.Never);
			}
			set
			{
				SetElementValue<eMinifyMode>("MinifyMode", value);
			}
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
