namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// A solution's unique name by the name the organization's solutions (CrmSolution) use.
    /// </summary>
    public static class SolutionExtensions
    {
        extension(Solution solution)
        {
            public string UniqueName => solution.Name;
        }
    }
}
