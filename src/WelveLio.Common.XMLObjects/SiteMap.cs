using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraTreeList;

namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// The &lt;SiteMap&gt; element of a sitemap.
    /// </summary>
    public class SiteMap : BaseXMLObject
    {
        public SiteMap(XElement element)
            : base(element)
        {
        }

        public List<Area> Areas => Element.Elements("Area").Select(element => new Area(Element, element)).ToList();
    }

    /// <summary>
    /// An &lt;Area&gt; of the sitemap; as a tree list's data, its groups are the top nodes.
    /// </summary>
    public class Area : BaseSiteMapControl, TreeList.IVirtualTreeListData
    {
        public Area(XElement parentElement, XElement element)
            : base(parentElement, element)
        {
        }

        public bool ShowGroups { get => GetAttributeValue<bool>("ShowGroups"); set => SetAttribute("ShowGroups", value); }

        public List<Group> Groups => Element.Elements("Group").Select(element => new Group(Element, element)).ToList();

        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            info.Children = Groups;
        }

        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            info.CellData = Id;
        }

        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
        }
    }

    /// <summary>
    /// A &lt;Group&gt; of an area; as a tree list's data, its sub areas are its child nodes.
    /// </summary>
    public class Group : BaseSiteMapControl, TreeList.IVirtualTreeListData
    {
        public Group(XElement parentElement, XElement element)
            : base(parentElement, element)
        {
        }

        public bool IsProfile { get => GetAttributeValue<bool>("IsProfile"); set => SetAttribute("IsProfile", value); }

        public List<SubArea> SubAreas => Element.Elements("SubArea").Select(element => new SubArea(Element, element)).ToList();

        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            info.Children = SubAreas;
        }

        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            info.CellData = Id;
        }

        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
        }
    }

    /// <summary>
    /// A &lt;SubArea&gt; of a group: an entity, a dashboard or a page.
    /// </summary>
    public class SubArea : BaseSiteMapControl
    {
        #region Constructors

        public SubArea(XElement parentElement, XElement element)
            : base(parentElement, element)
        {
        }

        #endregion

        #region Properties

        public string Entity { get => GetAttributeValue("Entity"); set => SetAttributeValue("Entity", value); }

        public Guid DefaultDashboard { get => GetAttributeValue<Guid>("DefaultDashboard"); set => SetAttribute("DefaultDashboard", value); }

        public eClient Client { get => GetAttributeValue<eClient>("Client"); set => SetAttribute("Client", value); }

        public eSku SKU { get => GetAttributeValue<eSku>("SKU"); set => SetAttribute("SKU", value); }

        public bool AvailableOffline { get => GetAttributeValue("AvailableOffline", true); set => SetAttribute("AvailableOffline", value); }

        public bool PassParams { get => GetAttributeValue<bool>("PassParams"); set => SetAttribute("PassParams", value); }

        public string CheckExtensionProperty { get => GetAttributeValue("CheckExtensionProperty"); set => SetAttributeValue("CheckExtensionProperty", value); }

        public string GetStartedPanePath { get => GetAttributeValue("GetStartedPanePath"); set => SetAttributeValue("GetStartedPanePath", value); }

        public string GetStartedPanePathAdmin { get => GetAttributeValue("GetStartedPanePathAdmin"); set => SetAttributeValue("GetStartedPanePathAdmin", value); }

        public string GetStartedPanePathOutlook { get => GetAttributeValue("GetStartedPanePathOutlook"); set => SetAttributeValue("GetStartedPanePathOutlook", value); }

        public string GetStartedPanePathAdminOutlook { get => GetAttributeValue("GetStartedPanePathAdminOutlook"); set => SetAttributeValue("GetStartedPanePathAdminOutlook", value); }

        public string OutlookShortcutIcon { get => GetAttributeValue("OutlookShortcutIcon"); set => SetAttributeValue("OutlookShortcutIcon", value); }

        /// <summary>
        /// The privileges the user needs to see the sub area (a new list of the elements each time).
        /// </summary>
        public List<PrivilegeItem> Privileges => Element.Elements("Privilege").Select(element => new PrivilegeItem(element)).ToList();

        #endregion

        #region Public Methods

        public void AddNewPrivilege()
        {
            Element.Add(new XElement("Privilege", new XAttribute("Entity", string.Empty), new XAttribute("Privilege", ePrivilege.Read)));
        }

        #endregion
    }
}
