namespace WelveLio.Common.UI.Helpers
{
    /// <summary>
    /// Ordered depth scale from User 0 to Organization 3, with NA and None negative.
    /// </summary>
    public enum ePrivilegeDepth
    {
        NA = -2,
        None = -1,
        User = 0,
        BusinessUnit = 1,
        ParentChildBusinessUnit = 2,
        Organization = 3
    }
}
