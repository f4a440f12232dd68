using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    /// <summary>
    /// Chart file that differs from SystemChartFile only in reporting the UserChart type, which
    /// shares chart folder and backup settings.
    /// </summary>
    public class UserChartFile : ChartFile
    {
        // Constructors

        public UserChartFile()
            : base()
        {
            return;
        }

        public UserChartFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.UserChart; } }
    }
}
