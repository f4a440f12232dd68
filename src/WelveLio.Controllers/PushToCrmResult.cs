/*
 * Outcome of pushing one file of a project; PublishedSuccessfully starts true until code sets it
 * false.
 */
using WelveLio.Common.ApplicationObjects;

namespace WelveLio.Controllers
{
    public class PushToCrmResult
    {
        public FileBase File { get; set; }

        public Project Project { get; set; }

        public string ErrorMessage { get; set; }

        public bool PublishedSuccessfully { get; set; } = true;
    }
}
