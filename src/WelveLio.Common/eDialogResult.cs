namespace WelveLio.Common
{
    /// <summary>
    /// Answer to a question asked for each of several items (overwrite this file?), which may stand for the
    /// items still to come.
    /// </summary>
    public enum eDialogResult
    {
        Yes,
        No,
        YesToAll,
        NoToAll
    }
}
