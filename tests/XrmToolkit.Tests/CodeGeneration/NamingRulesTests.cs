using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.Helpers;
using WelveLio.Common.Transliteration;
using Xunit;

namespace XrmToolkit.Tests.CodeGeneration
{
    /// <summary>
    /// The naming rules the generators rest on: names are valid identifiers, keywords and members every proxy class
    /// has are not taken, and names already given are not given again.
    /// </summary>
    public class NamingRulesTests
    {
        private const eProgrammingLanguage CSharp = eProgrammingLanguage.CSharp;
        private const eProgrammingLanguage VisualBasic = eProgrammingLanguage.VisualBasic;

        [Theory]
        [InlineData("Sales Order (Région) #2", "SalesOrderRegion2", "SalesOrderRegion2")]
        [InlineData("3rd-party contact", "_3rdpartycontact", "_3rdpartycontact")]
        [InlineData("Адрес", "Адрес", "Adres")]
        public void InvalidCharacters_AreDropped_OptionLabelsWrittenInLatinLetters(string label, string expectedClass, string expectedOption)
        {
            Assert.Equal(expectedClass, NamingHelper.GetValidClassDisplayName(null, Entity("new_x", label), eProxyClassNamingConvention.DisplayName, "{0}", CSharp));
            Assert.Equal(expectedOption, NamingHelper.GetValidEnumOptionName(TransliterationService.Transliterate(new LocalizedLabel(label, 1049)), new List<string>(), CSharp));
        }

        [Theory]
        [InlineData("event", CSharp, "@event")]
        [InlineData("Class", CSharp, "Class")]
        [InlineData("Class", VisualBasic, "[Class]")]
        [InlineData("Attributes", CSharp, "Attributes2")]
        [InlineData("Account", CSharp, "Account2")]
        public void ReservedWords_AreEscapedOrAvoided(string label, eProgrammingLanguage language, string expected)
        {
            EntityMetadata account = Entity("account", "Account");
            var attribute = new StringAttributeMetadata { LogicalName = "new_x", SchemaName = "new_X", DisplayName = Label(label) };

            Assert.Equal(expected, NamingHelper.GetValidPropertyDisplayName(account, new List<string>(), "Account", attribute, eProxyClassNamingConvention.DisplayName, language));
        }

        [Fact]
        public void DuplicateNames_AreNumbered_CaseAsideInVisualBasic()
        {
            var existing = new List<string> { "name", "Status" };
            var options = new List<string>();

            Assert.Equal("Name", NamingHelper.GetValidClassDisplayName(existing, Entity("x", "Name"), eProxyClassNamingConvention.DisplayName, "{0}", CSharp));
            Assert.Equal("Name2", NamingHelper.GetValidClassDisplayName(existing, Entity("x", "Name"), eProxyClassNamingConvention.DisplayName, "{0}", VisualBasic));
            Assert.Equal("Status2", NamingHelper.GetValidClassDisplayName(existing, Entity("x", "Status"), eProxyClassNamingConvention.DisplayName, "{0}", CSharp));
            Assert.Equal("Active", NamingHelper.GetValidEnumOptionName("Active", options, CSharp));
            Assert.Equal("Active2", NamingHelper.GetValidEnumOptionName("Active", options, CSharp));
            Assert.Equal("eCategory2", NamingHelper.GetValidEnumDisplayName("Category", new List<string> { "eCategory" }, eProxyClassGenerationMethod.EarlyBound, CSharp));
        }

        private static EntityMetadata Entity(string logicalName, string displayName)
        {
            return new EntityMetadata { LogicalName = logicalName, SchemaName = logicalName, DisplayName = Label(displayName) };
        }

        private static Label Label(string text)
        {
            var label = new LocalizedLabel(text, 1033);
            return new Label(label, new[] { label });
        }
    }
}
