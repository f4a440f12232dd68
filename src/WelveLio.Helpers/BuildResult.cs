using WelveLio.Common.Helpers;

namespace WelveLio.Helpers
{
    /// <summary>
    /// The outcome of building a project: whether it built, the assembly it made and, when it did not build, why.
    /// </summary>
    public class BuildResult
    {
        #region Constructors

        public BuildResult(eBuildType buildType, bool successfull, string outputFilePath, string error)
        {
            BuildType = buildType;
            Successfull = successfull;
            OutputFilePath = outputFilePath;
            Error = error;
        }

        #endregion

        #region Properties

        public eBuildType BuildType { get; }

        public bool Successfull { get; }

        public string OutputFilePath { get; }

        public string Error { get; }

        #endregion
    }
}
