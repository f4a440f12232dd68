using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EnvDTE;
using EnvDTE80;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Moq;
using WelveLio.CodeGeneration.ProxyClass;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace XrmToolkit.Tests.CodeGeneration
{
    /// <summary>
    /// A project linked to the CRM stand-in in a folder of its own, open in a Visual Studio whose DTE finds it, with
    /// the stand-in's metadata as the program retrieves it for generation, and a compiler for what is generated.
    /// </summary>
    public sealed class GenerationProject : IDisposable
    {
        private readonly TempFolder _folder = new TempFolder();

        private GenerationProject(eProgrammingLanguage language, eProxyClassGenerationMethod method, List<EntityMetadata> entities)
        {
            Language = language;
            Entities = entities;
            string projectFile = _folder.File("Contoso.Crm" + (language == eProgrammingLanguage.VisualBasic ? ".vbproj" : ".csproj"));
            File.WriteAllText(projectFile, "<Project />");

            var property = new Mock<Property>();
            property.Setup(p => p.Value).Returns("Contoso.Crm");
            var properties = new Mock<Properties>();
            properties.Setup(p => p.Item("DefaultNamespace")).Returns(property.Object);
            var dteProject = new Mock<EnvDTE.Project>();
            dteProject.Setup(p => p.FullName).Returns(projectFile);
            dteProject.Setup(p => p.Name).Returns("Contoso.Crm");
            dteProject.Setup(p => p.Kind).Returns("{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}");
            dteProject.Setup(p => p.Properties).Returns(properties.Object);
            var projects = new Mock<Projects>();
            projects.Setup(p => p.GetEnumerator()).Returns(() => new[] { dteProject.Object }.GetEnumerator());
            projects.As<System.Collections.IEnumerable>().Setup(p => p.GetEnumerator()).Returns(() => new[] { dteProject.Object }.GetEnumerator());
            var dte = new Mock<DTE2>();
            dte.Setup(d => d.Solution.Projects).Returns(projects.Object);
            FileController = new FileController(dte.Object);

            Organization = new CrmOrganization { OrganizationVersion = new Version(9, 2, 24044, 9795) };
            Project = new Project { Name = Path.GetFileName(projectFile) };
            Project.ProjectPreferences.ProxyClassGenerationOptions = eProxyClassGenerationOptions.UseProjectSettings;
            Project.ProjectPreferences.ProxyClassGenerationMethod = method;
            Organization.AddProject(Project);
        }

        public eProgrammingLanguage Language { get; }

        public List<EntityMetadata> Entities { get; }

        public FileController FileController { get; }

        public CrmOrganization Organization { get; }

        public Project Project { get; }

        public string Directory => _folder.Path;

        /// <summary>
        /// The project, with account and contact (and what they relate to) read from the stand-in by the program.
        /// </summary>
        public static GenerationProject Create(CrmServerFixture crm, eProgrammingLanguage language, eProxyClassGenerationMethod method)
        {
            IOrganizationService service = crm.ConnectAsync().Result;
            List<EntityMetadata> entities = ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, new Version(9, 2), true, "account", "contact").Result;
            return new GenerationProject(language, method, entities);
        }

        public EntityMetadata Entity(string logicalName) => Entities.Single(e => e.LogicalName == logicalName);

        /// <summary>
        /// Compiles the files against Microsoft.Xrm.Sdk; the errors, none when they compile.
        /// </summary>
        public List<string> Compile(IEnumerable<string> files)
        {
            var references = new[] { typeof(object), typeof(Enumerable), typeof(Uri), typeof(System.Runtime.Serialization.DataContractAttribute), typeof(Entity), typeof(System.ServiceModel.FaultException), typeof(System.Xml.XmlDocument) }
                .Select(t => MetadataReference.CreateFromFile(t.Assembly.Location));
            Compilation compilation;
            if (Language == eProgrammingLanguage.VisualBasic)
            {
                compilation = VisualBasicCompilation.Create("Proxies", files.Select(f => VisualBasicSyntaxTree.ParseText(File.ReadAllText(f), path: f)), references,
                    new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary, embedVbCoreRuntime: true));
            }
            else
            {
                compilation = CSharpCompilation.Create("Proxies", files.Select(f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), path: f)), references,
                    new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            }
            using (var output = new MemoryStream())
            {
                return compilation.Emit(output).Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error).Select(d => d.ToString()).ToList();
            }
        }

        public void Dispose()
        {
            _folder.Dispose();
        }
    }
}
