using System;
using Microsoft.VisualStudio.Shell.Interop;

namespace WelveLio.Controllers
{
    public partial class VisualStudioEventController : IDisposable, IVsTrackProjectDocumentsEvents2
    {
    }
}
