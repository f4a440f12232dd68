using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelveLio.CodeGeneration.Helpers;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CodeGeneration
{
    /// <summary>
    /// The early-bound classes generated from the CRM stand-in's metadata, by each generator, compile.
    /// </summary>
    [Collection("CRM")]
    public class EarlyBoundHelperTests
    {
        private readonly CrmServerFixture _crm;

        public EarlyBoundHelperTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        [Theory]
        [InlineData(eProgrammingLanguage.CSharp)]
        [InlineData(eProgrammingLanguage.VisualBasic)]
        public void V6_ProxyClassesEnumsAndBaseClass_Compile(eProgrammingLanguage language)
        {
            using (var project = GenerationProject.Create(_crm, language, eProxyClassGenerationMethod.CrmSvcUtil))
            {
                var helper = new EarlyBoundHelper(project.FileController, project.Project, project.Organization, project.Entities, null, new List<string> { "account", "contact" }, language);

                var files = project.Entities.SelectMany(e => helper.GenerateProxyFile(e).FileNames).ToList();
                files = files.Concat(helper.GenerateAuxillaryFiles().SelectMany(r => r.FileNames)).Distinct().ToList();

                var errors = project.Compile(files);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Contains(files, f => Path.GetFileName(Path.GetDirectoryName(f)) == "Enums");
                ProxyFile account = project.Project.Files.OfType<ProxyFile>().Single(f => f.EntityLogicalName == "account");
                Assert.Equal(6, account.Version);
                Assert.Contains(language == eProgrammingLanguage.CSharp ? "long? " : "Nullable(Of Long)", File.ReadAllText(project.FileController.GetFilePath(account)));
                Assert.Single(project.Project.Files.OfType<ProxyBaseClass>());
            }
        }

        [Theory]
        [InlineData(eProgrammingLanguage.CSharp)]
        [InlineData(eProgrammingLanguage.VisualBasic)]
        public void V5_ProxyClassHelperClassesAndBaseClass_Compile(eProgrammingLanguage language)
        {
            using (var project = GenerationProject.Create(_crm, language, eProxyClassGenerationMethod.XrmToolkit))
            {
                var helper = new EarlyBoundHelper_Deprecated(project.FileController, project.Project, project.Organization, project.Entities, null, language, null);

                var files = project.Entities.SelectMany(e => helper.GenerateProxyFile(e).FileNames).ToList();
                files = files.Concat(helper.GenerateAuxillaryFiles().SelectMany(r => r.FileNames)).Distinct().ToList();

                var errors = project.Compile(files);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.All(project.Project.Files.OfType<ProxyFile>(), f => Assert.Equal(5, f.Version));
                ProxyFile account = project.Project.Files.OfType<ProxyFile>().Single(f => f.EntityLogicalName == "account");
                Assert.Contains(language == eProgrammingLanguage.CSharp ? "long? " : "Nullable(Of Long)", File.ReadAllText(project.FileController.GetFilePath(account)));
            }
        }

        [Theory]
        [InlineData(eProgrammingLanguage.CSharp)]
        [InlineData(eProgrammingLanguage.VisualBasic)]
        public void CrmSvcUtil_ClassesServiceContextAndEnums_CompileWithOneProxyTypesAssemblyAttribute(eProgrammingLanguage language)
        {
            using (var project = GenerationProject.Create(_crm, language, eProxyClassGenerationMethod.SvcUtil))
            {
                var helper = new EarlyBoundHelper(project.FileController, project.Project, project.Organization, project.Entities, null, new List<string> { "account", "contact" }, language);

                var files = project.Entities.SelectMany(e => helper.GenerateProxyFile(e).FileNames).ToList();
                files = files.Concat(helper.GenerateAuxillaryFiles().SelectMany(r => r.FileNames)).Distinct().ToList();

                var errors = project.Compile(files);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Single(files, f => File.ReadAllText(f).Contains("ProxyTypesAssembly"));
                Assert.Single(project.Project.Files.OfType<ServiceContextFile>());
                Assert.Single(project.Project.Files.OfType<OptionSetEnumsFile>());
            }
        }
    }
}
