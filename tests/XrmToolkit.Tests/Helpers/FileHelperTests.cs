using System;
using System.IO;
using System.Threading.Tasks;
using WelveLio.Common;
using WelveLio.Helpers;
using Xunit;

namespace XrmToolkit.Tests.Helpers
{
    public class FileHelperTests
    {
        [Fact]
        public async Task AnImagesBase64Content_IsWrittenAsItsBytes_AScriptAsText()
        {
            using (var folder = new TempFolder())
            {
                byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
                string imagePath = folder.File(Path.Combine("Images", "logo.png"));
                string scriptPath = folder.File(Path.Combine("Javascript", "account.js"));

                Assert.True(await FileHelper.WriteFileToDiskAsync(null, Convert.ToBase64String(png), imagePath, eXrmToolkitFileType.PNG));
                Assert.True(await FileHelper.WriteFileToDiskAsync(null, "var name = 'Société';", scriptPath, eXrmToolkitFileType.JavaScriptWebResource));

                Assert.Equal(png, File.ReadAllBytes(imagePath));
                Assert.Equal("var name = 'Société';", File.ReadAllText(scriptPath));
            }
        }
    }
}
