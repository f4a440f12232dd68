/*
 * Chart file that differs from the other chart subclass only in reporting the SystemChart type,
 * which shares ChartsPath and BackupChartFiles.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class SystemChartFile : ChartFile
    {
        // Constructors

        public SystemChartFile()
            : base()
        {
            return;
        }

        public SystemChartFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.SystemChart; } }
    }
}
