namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// What a long operation reports: the operation (Caption) and the step it is at (Descrption). A report
    /// without a caption keeps the caption reported before.
    /// </summary>
    public class ProgressData
    {
        public string Caption { get; set; }

        public string Descrption { get; set; }
    }
}
