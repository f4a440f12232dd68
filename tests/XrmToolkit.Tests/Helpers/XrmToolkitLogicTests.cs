using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;
using Moq;
using WelveLio;
using WelveLio.Common;
using Xunit;

namespace XrmToolkit.Tests.Helpers
{
    public class XrmToolkitLogicTests
    {
        private readonly Mock<Solution> _solution = new Mock<Solution>();
        private readonly XrmToolkitLogic _logic;

        public XrmToolkitLogicTests()
        {
            _solution.Setup(s => s.AddFromFile(It.IsAny<string>(), false)).Returns(Mock.Of<Project>());
            var application = new Mock<DTE2>();
            application.SetupGet(a => a.Solution).Returns(_solution.Object);
            _logic = new XrmToolkitLogic(application.Object);
        }

        private static string Property(string projectFile, string name) =>
            XDocument.Load(projectFile).Descendants().Single(e => e.Name.LocalName == name).Value;

        [Fact]
        public void PluginProject_IsWrittenBesideTheSolution_SignedWithAKeyOfItsOwn_AndAddedToTheSolution()
        {
            using (var folder = new TempFolder())
            {
                _solution.SetupGet(s => s.FullName).Returns(folder.File("Contoso Crm.sln"));

                _logic.AddPluginProjectToSolution(eProgrammingLanguage.CSharp);

                string projectFile = Path.Combine(folder.Path, "Contoso Crm.Plugins", "Contoso Crm.Plugins.csproj");
                _solution.Verify(s => s.AddFromFile(projectFile, false));
                Assert.Equal("ContosoCrm.Plugins", Property(projectFile, "RootNamespace"));
                Assert.Equal("Contoso Crm.Plugins.snk", Property(projectFile, "AssemblyOriginatorKeyFile"));
                using (var key = new RSACryptoServiceProvider())
                {
                    key.ImportCspBlob(File.ReadAllBytes(Path.Combine(folder.Path, "Contoso Crm.Plugins", "Contoso Crm.Plugins.snk")));
                    Assert.False(key.PublicOnly);
                }
            }
        }

        [Fact]
        public void SecondProjectOfAKind_TakesTheNextFreeName_AndTheTemplatesTokensAreReplaced()
        {
            using (var folder = new TempFolder())
            {
                _solution.SetupGet(s => s.FullName).Returns(folder.File("Contoso.sln"));

                _logic.AddSilverlightProjectToSolution(eProgrammingLanguage.VisualBasic);
                _logic.AddSilverlightProjectToSolution(eProgrammingLanguage.VisualBasic);

                string projectDirectory = Path.Combine(folder.Path, "Contoso.Silverlight2");
                string projectFile = Path.Combine(projectDirectory, "Contoso.Silverlight2.vbproj");
                _solution.Verify(s => s.AddFromFile(projectFile, false));
                Assert.True(File.Exists(Path.Combine(projectDirectory, "App.vb")));
                Assert.True(File.Exists(Path.Combine(projectDirectory, "Properties", "AppManifest.xml")));
                Assert.True(Guid.TryParse(Property(projectFile, "ProjectGuid"), out _));
                Assert.Equal("Contoso.Silverlight2.App", Property(projectFile, "SilverlightAppEntry"));
                Assert.DoesNotContain(Directory.GetFiles(projectDirectory, "*", SearchOption.AllDirectories), file => Regex.IsMatch(File.ReadAllText(file), @"\$\w+\$"));
            }
        }
    }
}
