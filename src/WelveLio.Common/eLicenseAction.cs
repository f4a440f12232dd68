namespace WelveLio.Common
{
    /// <summary>
    /// What the licensing dialog does.
    /// </summary>
    public enum eLicenseAction
    {
        Activate
    }
}
