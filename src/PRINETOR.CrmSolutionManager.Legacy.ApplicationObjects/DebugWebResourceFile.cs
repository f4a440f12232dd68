/*
 * Abstract web resource that adds a DebugInfo child object. Its only constructor takes no parent
 * or element.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public abstract class DebugWebResourceFile : WebResourceFile
	{
		#region Public Properties

		public DebugInfo DebugInfo
		{
			get { return GetChildObject<DebugInfo>("DebugInfo"); }
			set { SetChildObject("DebugInfo", value); }
		}

		#endregion

		#region Protected Constructors
		protected DebugWebResourceFile()
			: base()
		{
		}
		#endregion
	}
}
