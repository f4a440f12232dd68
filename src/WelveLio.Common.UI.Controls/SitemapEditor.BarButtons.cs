/*
 * Handles the toolbar, grid and editor events of the sitemap editor, keeping an XML sitemap tree
 * and its on-screen view in step. Areas appear as nav bar groups whose Tag holds the Area object.
 * Groups and subareas appear as nodes in the tree list inside each nav bar group, whose data
 * records hold the XML-backed objects. Add and remove change the XElement tree and the UI
 * together. Moves change the UI order first, and then ReOrderAreas or ReOrderGroupsOrSubAreas
 * rebuilds the XML child order from it. The handlers share _currentObject, _currentTreeList,
 * _focusedGroup and mFocusedNode, so the selection must be current before a button acts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PRINETOR.Controls;
using WelveLio.Common.XMLObjects;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace WelveLio.Common.UI.Controls
{
    public partial class SitemapEditor : XtraUserControl
    {
        /// <summary>
        /// Removes the selected item from both the XML and the UI: the active nav bar group for an
        /// Area, otherwise the focused tree node. Removing the element detaches its whole subtree
        /// from the sitemap document.
        /// </summary>
        private void RemoveCurrentItem()
        {
            if (_currentObject is Area)
            {
                NavBarGroup currentGroup = NavBarControlSitemap.ActiveGroup;

                // Remove Element from Sitemap
                (currentGroup.Tag as BaseXMLObject).Element.Remove();
                // After the group is removed, the nav bar has another active group, and
                // GroupFocused is called with it so the editor state follows that group.
                NavBarControlSitemap.Groups.Remove(currentGroup);

                GroupFocused(NavBarControlSitemap.ActiveGroup);
            }
            else
            {
                TreeListNode currentNode = _currentTreeList.FocusedNode;
                // With no focused node, nothing is removed.
                if (currentNode != null)
                {
                    (_currentTreeList.GetDataRecordByNode(currentNode) as BaseXMLObject).Element.Remove();
                    _currentTreeList.DeleteNode(currentNode);
                }
            }
        }

        /// <summary>
        /// Adds a new item of the same kind as the current object. A new Area is created with a
        /// default Group and SubArea under it. A new Group gets a default SubArea, and a new
        /// SubArea is added to the current group. Group and SubArea elements are appended at the
        /// end of their parent; only a new Area is placed relative to the current one.
        /// </summary>
        private void BarButtonItemAddItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The index is used only by the Area branch. It is -1 when the current area is not
            // found among the nav bar groups.
            int currentIndex = GetItemIndex(_currentObject);
            if (_currentObject is Area)
            {
                XElement SitemapElement = _siteMap.Element;
                XElement AreaElement = new XElement("Area");
                // The new Area element goes to the end of the sitemap XML. Its final position is
                // set afterwards by ReOrderAreas from the nav bar order.
                SitemapElement.Add(AreaElement);

                XElement GroupElement = new XElement("Group");
                AreaElement.Add(GroupElement);

                XElement SubareaElement = new XElement("SubArea");
                GroupElement.Add(SubareaElement);

                // The Group and SubArea instances are not kept. Whatever their constructors and Id
                // setters do to the given elements is all that remains of them.
                Area NewArea = new Area(SitemapElement, AreaElement) { Id = "NewArea", Title = "New Area" };
                new Group(AreaElement, GroupElement) { Id = "NewGroup" };
                new SubArea(GroupElement, SubareaElement) { Id = "NewSubArea" };

                // BeginUpdate and EndUpdate batch the insert and its population into one layout
                // pass.
                NavBarControlSitemap.BeginUpdate();

                NavBarGroup NewNavBarGroup = new NavBarGroup();
                // Inserts right after the current area: an index of 1 gives position 2, and an
                // index of -1 (not found) gives position 0.
                NavBarControlSitemap.Groups.Insert(currentIndex + 1, NewNavBarGroup);

                PopulateNavBarGroup(NewNavBarGroup, NewArea);
                NavBarControlSitemap.EndUpdate();

                // Rewrites the XML area order from the nav bar, so the area appended at the end of
                // the XML moves to match its UI slot.
                ReOrderAreas();
            }
            else if (_currentObject is Group)
            {
                // The new group goes under the current group's parent Area element, after its
                // existing children.
                XElement AreaElement = _currentObject.ParentElement;

                XElement GroupElement = new XElement("Group");
                AreaElement.Add(GroupElement);

                XElement SubAreaElement = new XElement("SubArea");
                GroupElement.Add(SubAreaElement);

                new Group(AreaElement, GroupElement) { Id = "NewGroup" };
                new SubArea(GroupElement, SubAreaElement) { Id = "NewSubArea" };

                // Re-reads the tree list data so the new element has a node before it is searched
                // for.
                _currentTreeList.RefreshDataSource();

                // Matches on the XElement reference rather than on the record object, because the
                // Group instance created above is not kept.
                TreeListNode nodeFound =
                    _currentTreeList.AllNodes()
                        .Where(
                            NodeTemp =>
                                _currentTreeList.GetDataRecordByNode(NodeTemp) is BaseSiteMapControl &&
                                ((BaseSiteMapControl)_currentTreeList.GetDataRecordByNode(NodeTemp)).Element ==
                                GroupElement).FirstOrDefault();

                // If no node matches, focus stays where it was.
                if (nodeFound != null)
                {
                    // Expanding shows the default SubArea that was created with the group.
                    nodeFound.Expanded = true;
                    _currentTreeList.FocusedNode = nodeFound;
                }
            }
            else if (_currentObject is SubArea)
            {
                XElement GroupElement = _currentObject.ParentElement;
                XElement SubAreaElement = new XElement("SubArea");
                GroupElement.Add(SubAreaElement);

                new SubArea(GroupElement, SubAreaElement) { Id = "NewSubArea" };

                _currentTreeList.RefreshDataSource();

                TreeListNode nodeFound =
                    _currentTreeList.AllNodes()
                        .Where(
                            NodeTemp =>
                                _currentTreeList.GetDataRecordByNode(NodeTemp) is BaseSiteMapControl &&
                                ((BaseSiteMapControl)_currentTreeList.GetDataRecordByNode(NodeTemp)).Element ==
                                SubAreaElement).FirstOrDefault();

                if (nodeFound != null)
                {
                    _currentTreeList.FocusedNode = nodeFound;
                }
            }

            // Runs after every branch, including when the current object is none of the three
            // kinds.
            RefreshNavigationImages();
        }

        /// <summary>
        /// Returns the object's position among its siblings in the UI: the nav bar group index for
        /// an Area, the root-node index for a Group, or the index under its parent node for a
        /// SubArea. It returns -1 when there is no match.
        /// </summary>
        private int GetItemIndex(BaseSiteMapControl SiteMapObject)
        {
            int returnValue = -1;

            if (SiteMapObject is Area)
            {
                foreach (NavBarGroup Group in NavBarControlSitemap.Groups)
                {
                    if (Group.Tag != SiteMapObject) continue;

                    returnValue = NavBarControlSitemap.Groups.IndexOf(Group);
                    break;
                }
            }
            else
            {
                // Every nav bar group is scanned; a match in a later group overwrites an earlier
                // one, because each break leaves only the innermost loop.
                foreach (NavBarGroup NavBarGroup in NavBarControlSitemap.Groups)
                {
                    // Takes the first control in the group's container as the TreeList; the `as`
                    // cast gives null when it is another control type.
                    TreeList TreeListTemp = NavBarGroup.ControlContainer.Controls[0] as TreeList;

                    if (SiteMapObject is Group)
                    {
                        foreach (TreeListNode Node in TreeListTemp.Nodes.Where(Node => TreeListTemp.GetDataRecordByNode(Node) == SiteMapObject))
                        {
                            returnValue = TreeListTemp.Nodes.IndexOf(Node);
                            break;
                        }
                    }
                    else if (SiteMapObject is SubArea)
                    {
                        // Searches only the children of root nodes, so a SubArea is found only one
                        // level below a Group.
                        foreach (TreeListNode RootNode in TreeListTemp.Nodes.Where(RootNode => RootNode is TreeListNode).Select(RootNode => RootNode as TreeListNode))
                        {
                            foreach (TreeListNode Node in RootNode.Nodes.Where(Node => TreeListTemp.GetDataRecordByNode(Node) == SiteMapObject))
                            {
                                returnValue = RootNode.Nodes.IndexOf(Node);
                                break;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Moves the selection one place up among its siblings. An Area moves its nav bar group;
        /// anything else moves its tree node. The XML order is then rebuilt from the new UI order.
        /// </summary>
        private void BarButtonItemMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_currentObject is Area)
            {
                NavBarGroup currentGroup = NavBarControlSitemap.ActiveGroup;

                int i = NavBarControlSitemap.Groups.IndexOf(currentGroup);
                // Moves the group from position i to i - 1; for example, a group at 3 goes to 2.
                NavBarControlSitemap.Groups.Move(i, i - 1);

                ReOrderAreas();

                // Re-reads the current object from the active group so the editor panels match the
                // selection after the move.
                SetCurrentObject(NavBarControlSitemap.ActiveGroup.Tag as BaseSiteMapControl);
            }
            else
            {
                TreeListNode currentNode = _currentTreeList.FocusedNode;

                int i = _currentTreeList.GetNodeIndex(currentNode);
                // SetNodeIndex reorders the node among its siblings only: a node at index 2 moves
                // to index 1 under the same parent.
                _currentTreeList.SetNodeIndex(currentNode, i - 1);

                ReOrderGroupsOrSubAreas(currentNode);

                // Re-reads the current object from the focused node after the move.
                SetCurrentObject((BaseSiteMapControl)_currentTreeList.GetDataRecordByNode(_currentTreeList.FocusedNode));
            }
        }

        /// <summary>
        /// Mirror of the move-up handler, shifting the item one place later: a group or node at
        /// index 1 goes to index 2.
        /// </summary>
        private void BarButtonItemMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_currentObject is Area)
            {
                NavBarGroup currentGroup = NavBarControlSitemap.ActiveGroup;

                int i = NavBarControlSitemap.Groups.IndexOf(currentGroup);
                NavBarControlSitemap.Groups.Move(i, i + 1);

                ReOrderAreas();

                SetCurrentObject(NavBarControlSitemap.ActiveGroup.Tag as BaseSiteMapControl);
            }
            else
            {
                TreeListNode currentNode = _currentTreeList.FocusedNode;

                int i = _currentTreeList.GetNodeIndex(currentNode);
                _currentTreeList.SetNodeIndex(currentNode, i + 1);

                ReOrderGroupsOrSubAreas(currentNode);

                SetCurrentObject((BaseSiteMapControl)_currentTreeList.GetDataRecordByNode(_currentTreeList.FocusedNode));
            }
        }

        /// <summary>
        /// Makes the parent XML element's child order match the tree node order. For a root node,
        /// the parent is the tree list's DataSource object; otherwise it is the parent node's
        /// record. Every child except titles and descriptions is removed and then added back in
        /// node order. Example: children Titles, G1, G2 with nodes ordered G2, G1 become Titles,
        /// G2, G1.
        /// </summary>
        private void ReOrderGroupsOrSubAreas(TreeListNode CurrentNode)
        {
            BaseXMLObject currentBaseXmlObject = null;
            TreeListNodes currentNodes = null;

            TreeListNode parentNode = CurrentNode.ParentNode;
            if (parentNode == null)
            {
                currentBaseXmlObject = CurrentNode.TreeList.DataSource as BaseXMLObject;
                currentNodes = CurrentNode.TreeList.Nodes;
            }
            else
            {
                currentBaseXmlObject = CurrentNode.TreeList.GetDataRecordByNode(parentNode) as BaseXMLObject;
                currentNodes = parentNode.Nodes;
            }

            // Nothing is reordered when the parent record is not a BaseXMLObject.
            if (currentBaseXmlObject != null)
            {
                XElement currentXmlElement = currentBaseXmlObject.Element;
                // The children are copied into a list before removal, because removing while
                // enumerating Elements() would change the live sequence. The name check is
                // case-insensitive.
                foreach (XElement xElementNodes in new List<XElement>(currentXmlElement.Elements()).Where(xElementNodes => xElementNodes.Name.ToString().ToLowerInvariant() != "titles" && xElementNodes.Name.ToString().ToLowerInvariant() != "descriptions"))
                {
                    xElementNodes.Remove();
                }

                foreach (TreeListNode childNode in currentNodes)
                {
                    // After Remove the element has no parent, so Add attaches the same XElement
                    // and its subtree rather than a copy.
                    currentXmlElement.Add(((BaseSiteMapControl)currentNodes.TreeList.GetDataRecordByNode(childNode)).Element);
                }
            }
        }

        /// <summary>
        /// Rebuilds the sitemap's child order from the nav bar group order. Every child element is
        /// removed, not only Area elements, and only the elements held in group Tags are added
        /// back.
        /// </summary>
        private void ReOrderAreas()
        {
            XElement SitemapElement = this._siteMap.Element;

            foreach (XElement AreaElements in new List<XElement>(SitemapElement.Elements()))
            {
                AreaElements.Remove();
            }

            foreach (NavBarGroup Node in NavBarControlSitemap.Groups)
            {
                SitemapElement.Add(((BaseSiteMapControl)Node.Tag).Element);
            }
        }

        /// <summary>
        /// Images are refreshed after removal, which may have changed the selection.
        /// </summary>
        private void BarButtonItemRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveCurrentItem();
            RefreshNavigationImages();
        }

        /// <summary>
        /// Refreshes the grids and both labels after the title is added.
        /// </summary>
        private void BarButtonItemNewTitle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _currentObject.AddNewTitle();
            RefreshTitlesAndDescriptions();
            UpdateObjectLabel();
            UpdateNavigationLabel();
        }

        /// <summary>
        /// Removes every selected title row. The row handles are copied first. The parent Titles
        /// element of the last removed row is remembered and deleted once it has no nodes left, so
        /// no empty container stays in the XML.
        /// </summary>
        private void BarButtonItemRemoveTitle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> selectedRows = new List<int>(GridViewTitles.GetSelectedRows());

            XElement unusedTitlesElement = null;
            foreach (int i in selectedRows)
            {
                TitleObject currentTitleObject = (TitleObject)GridViewTitles.GetRow(i);
                unusedTitlesElement = currentTitleObject.ParentElement;
                currentTitleObject.Element.Remove();
            }

            // Nodes() counts text and comment nodes too, so any remaining node of any kind keeps
            // the container.
            if (unusedTitlesElement != null && unusedTitlesElement.Nodes().Count() == 0)
            {
                unusedTitlesElement.Remove();
            }

            // Labels are updated after removal.
            RefreshTitlesAndDescriptions();
            UpdateObjectLabel();
            UpdateNavigationLabel();
        }

        private void BarButtonItemNewDescription_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _currentObject.AddNewDescription();
            RefreshTitlesAndDescriptions();
        }

        /// <summary>
        /// Same removal and empty-container cleanup as for titles, without updating the labels.
        /// </summary>
        private void BarButtonItemRemoveDescription_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> selectedRows = new List<int>(GridViewDescriptions.GetSelectedRows());

            XElement unusedDescriptionsElement = null;
            foreach (int i in selectedRows)
            {
                DescriptionObject currentDescriptionObject = (DescriptionObject)GridViewDescriptions.GetRow(i);
                unusedDescriptionsElement = currentDescriptionObject.ParentElement;
                currentDescriptionObject.Element.Remove();
            }

            if (unusedDescriptionsElement != null && unusedDescriptionsElement.Nodes().Count() == 0)
            {
                unusedDescriptionsElement.Remove();
            }

            RefreshTitlesAndDescriptions();
        }

        private void ImageComboBoxEditIcon_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateNavigationImage();
        }

        /// <summary>
        /// For an Area, updates the image of _focusedGroup; for anything else, updates the image of
        /// mFocusedNode.
        /// </summary>
        private void UpdateNavigationImage()
        {
            if (_currentObject is Area)
            {
                UpdateNavBarGroupImage(_focusedGroup);
            }
            else
            {
                UpdateTreelistNodeImage(this.mFocusedNode);
            }
        }

        private void ImageComboBoxEditIcon_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the icon by setting an empty string as the edit value.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as ImageComboBoxEdit).EditValue = "";
            }
        }

        private void RepositoryItemTextEditTitle_EditValueChanged(object sender, EventArgs e)
        {
            // PostEditor commits the cell's current text to the row object, so the labels rebuilt
            // below already show the edited title.
            GridViewTitles.PostEditor();
            UpdateObjectLabel();
            UpdateNavigationLabel();
        }

        /// <summary>
        /// Validates the lookup and writes each binding into _currentObject. It then ends the edit
        /// on the Entity binding manager, so the new value is stored before the labels and image
        /// are rebuilt from it.
        /// </summary>
        private void LookUpEditEntity_EditValueChanged(object sender, EventArgs e)
        {
            this.LookUpEditEntity.DoValidate();
            if (LookUpEditEntity.DataBindings.Count > 0)
            {
                foreach (Binding bind in this.LookUpEditEntity.DataBindings)
                {
                    bind.WriteValue();
                }
            }

            this.LookUpEditEntity.BindingContext[_currentObject, "Entity"].EndCurrentEdit();
            UpdateNavigationLabel();
            UpdateObjectLabel();
            UpdateNavigationImage();
        }

        /// <summary>
        /// Same commit sequence for the DefaultDashboard binding, with no label or image refresh.
        /// </summary>
        private void LookUpEditDashboard_EditValueChanged(object sender, EventArgs e)
        {
            this.LookUpEditDefaultDashboard.DoValidate();
            if (LookUpEditDefaultDashboard.DataBindings.Count > 0)
            {
                foreach (Binding bind in this.LookUpEditDefaultDashboard.DataBindings)
                {
                    bind.WriteValue();
                }
            }

            this.LookUpEditDefaultDashboard.BindingContext[_currentObject, "DefaultDashboard"].EndCurrentEdit();
        }

        private void LookUpEditEntity_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            LookUpEdit LookUpEditTemp = sender as LookUpEdit;
            if (LookUpEditTemp != null && e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // The Entity value is cleared with an empty string.
                LookUpEditTemp.EditValue = "";
            }
        }

        private void LookUpEditDefaultDashboard_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            LookUpEdit LookUpEditTemp = sender as LookUpEdit;
            if (LookUpEditTemp != null && e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // The dashboard value is cleared with Guid.Empty rather than an empty string.
                LookUpEditTemp.EditValue = Guid.Empty;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the current object is a SubArea.
        /// </summary>
        private void barButtonItemNewPrivilege_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((SubArea)_currentObject).AddNewPrivilege();
            RefreshPrivileges();
        }

        /// <summary>
        /// Removes the element behind each selected privilege row; the selected handles are copied
        /// before any removal. No empty parent element is cleaned up here.
        /// </summary>
        private void barButtonItemRemovePrivilege_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> selectedRows = new List<int>(gridViewPrivileges.GetSelectedRows());

            foreach (int i in selectedRows)
            {
                PrivilegeItem PrivilegeItemObject = (PrivilegeItem)gridViewPrivileges.GetRow(i);
                PrivilegeItemObject.Element.Remove();
            }

            RefreshPrivileges();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Any exception from disposing the components or the base control is caught and
            // ignored, so Dispose returns normally.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
               
            }
        }
    }
}
