using System.Linq;
using System.Xml.Linq;
using WelveLio.Common.XMLObjects;
using Xunit;

namespace XrmToolkit.Tests.ApplicationObjects
{
    public class SiteMapTests
    {
        [Fact]
        public void EditedSiteMap_IsWrittenAsCrmReadsIt()
        {
            var document = XDocument.Parse(
                "<SiteMap><Area Id=\"Workplace\"><Group Id=\"MyWork\"><SubArea Id=\"nav_dashboards\" Client=\"Web\" /></Group></Area>" +
                "<Area Id=\"Sales\"><Group Id=\"Customers\" /></Area></SiteMap>");
            var siteMap = new SiteMap(document.Element("SiteMap"));
            var workplace = siteMap.Areas[0];
            var subAreaElement = workplace.Element.Element("Group").Element("SubArea");
            var subArea = new SubArea(subAreaElement.Parent, subAreaElement);

            workplace.AddNewTitle();
            workplace.Titles.Single().Title = "Work";
            subArea.Client = eClient.Web | eClient.OutlookLaptopClient;
            subArea.PassParams = true;
            subArea.AddNewPrivilege();
            subArea.Privileges.Single().Privilege = ePrivilege.Read | ePrivilege.Write;
            subArea.ParentElement = siteMap.Areas[1].Element.Element("Group");

            Assert.Equal("nav_dashboards", subArea.DisplayName);
            Assert.Equal("Work", siteMap.Areas[0].Titles.Single().Title);
            Assert.Equal("Web,OutlookLaptopClient", (string)subAreaElement.Attribute("Client"));
            Assert.Equal("true", (string)subAreaElement.Attribute("PassParams"));
            Assert.Equal("Read,Write", (string)subAreaElement.Element("Privilege").Attribute("Privilege"));
            Assert.Equal("Customers", (string)subAreaElement.Parent.Attribute("Id"));
            Assert.Empty(workplace.Element.Element("Group").Elements("SubArea"));
        }
    }
}
