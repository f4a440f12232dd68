namespace WelveLio.Common.UI
{
    /// <summary>
    /// Values start at 1, so a default zero value matches no defined mode.
    /// </summary>
    public enum ePluginRegistrationMode
    {
        AllowRegisterInCrm = 1,
        EditConfigOnly = 2,
        Readonly = 3
    }
}
