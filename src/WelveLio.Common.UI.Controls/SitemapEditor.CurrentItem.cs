/*
 * Tracks and edits the sitemap element the user has selected, and lets them reorder elements by
 * drag and drop. Selecting a nav bar group (an area, held in the group's Tag) or a tree list node
 * (a group or sub area) ends in SetCurrentObject. That method commits pending edits on the old
 * object, swaps _currentObject, reloads the editor layout only when the kind of element changes,
 * then rebinds editors and refreshes labels, tooltips and grids. Drops on the nav bar or a tree
 * list move items, then call the ReOrder helpers to write the new order back. The handlers share
 * state through _currentObject, _focusedGroup, _currentTreeList, mFocusedNode and _downHitInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Microsoft.Xrm.Sdk.Metadata;
using PRINETOR.Controls;
using WelveLio.Common.UI.Properties;
using WelveLio.Common.XMLObjects;

namespace WelveLio.Common.UI.Controls
{
	public partial class SitemapEditor : XtraUserControl
	{
		/// <summary>
		/// Resolves a caption in this order: the first title, then entity metadata for a sub area
		/// with an entity, then a navigation title found by ResourceId, then DisplayName. For
		/// example, a sub area with no titles and Entity "Account" matches metadata whose
		/// LogicalName is "account", and the plural DisplayCollectionName label wins over
		/// DisplayName.
		/// </summary>
		private string GetCaptionFromSitemapControl(BaseSiteMapControl element)
		{
			if (element == null)
			{
				return string.Empty;
			}
			if (element.Titles.Count > 0)
			{
				return element.Titles[0].Title;
			}
			SubArea subArea = element as SubArea;
			if (subArea != null && !string.IsNullOrEmpty(subArea.Entity))
			{
				// If metadata is not loaded yet, an entity sub area gets an empty caption instead
				// of falling through to DisplayName.
				if (_entityMetadata == null)
				{
					return string.Empty;
				}
				var entityMetadata = _entityMetadata.Where(Entityinfo => Entityinfo.LogicalName.ToLower() == subArea.Entity.ToLower()).FirstOrDefault();
				if (entityMetadata != null && entityMetadata.DisplayCollectionName != null && entityMetadata.DisplayCollectionName.UserLocalizedLabel != null)
				{
					return entityMetadata.DisplayCollectionName.UserLocalizedLabel.Label;
				}
				else if (entityMetadata != null && entityMetadata.DisplayName != null && entityMetadata.DisplayName.UserLocalizedLabel != null)
				{
					return entityMetadata.DisplayName.UserLocalizedLabel.Label;
				}
			}
			// The ResourceId lookup is skipped for sub areas that have an entity, so an entity
			// with no usable label falls straight to DisplayName.
			if (!string.IsNullOrEmpty(element.ResourceId) && (subArea == null  || string.IsNullOrEmpty(subArea.Entity)))
			{
				// Finds the first Name element anywhere in _navigationTitles whose text equals the
				// ResourceId; the caption is the last child node of that Name's parent.
				XElement tempElement = _navigationTitles.Descendants("Name").Where(e => e.Value == element.ResourceId).FirstOrDefault();
				if (tempElement != null)
				{
					var textElement = tempElement.Parent.LastNode as XElement;
					if (!string.IsNullOrEmpty(textElement.Value))
					{
						return textElement.Value;
					}
				}
			}
			return element.DisplayName;
		}

		/// <summary>
		/// Makes an area current: the group's first hosted control is its tree list. Clearing that
		/// tree's focused node leaves the area itself, not a node inside it, as the edited object.
		/// </summary>
		private void GroupFocused(DevExpress.XtraNavBar.NavBarGroup group )
		{
			if (group != null)
			{
				_focusedGroup = group;
				_currentTreeList = (DevExpress.XtraTreeList.TreeList)group.ControlContainer.Controls[0];
				_currentTreeList.FocusedNode = null;
				SetCurrentObject((BaseSiteMapControl)group.Tag);
			}
			else
			{
				_focusedGroup = null;
				SetCurrentObject(null);
				_currentObject = null;
			}
			// When group is null, _currentTreeList keeps the tree of the previously focused group
			// and is still refreshed.
			_currentTreeList?.Refresh();
		}

		/// <summary>
		/// Allows a drop only when both the dragged record and the record under the pointer are the
		/// same concrete type, so a sub area can never be dropped onto a group.
		/// </summary>
		private void TreelistTemp_DragOver(object sender, DragEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList TreelistTemp = sender as DevExpress.XtraTreeList.TreeList;
			DevExpress.XtraTreeList.Nodes.TreeListNode SourceNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
			Point p = TreelistTemp.PointToClient(new Point(e.X, e.Y));
			DevExpress.XtraTreeList.Nodes.TreeListNode TargetNode = TreelistTemp.CalcHitInfo(p).Node;
			var CurrentItem = TreelistTemp.GetDataRecordByNode(SourceNode) as BaseSiteMapControl;
			var ItemToSwitch = TreelistTemp.GetDataRecordByNode(TargetNode) as BaseSiteMapControl;
			if (CurrentItem == null || ItemToSwitch == null || CurrentItem.GetType() != ItemToSwitch.GetType())
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.All;
			}
		}

		private void TreelistTemp_DragDrop(object sender, DragEventArgs e)
		{
			e.Effect = GetDragDropEffect(sender as DevExpress.XtraTreeList.TreeList, e);
		}

		/// <summary>
		/// Performs the move on drop. The target's index is read before any refresh. If the two
		/// items have different parents, the source is reparented and the data source rebuilt. The
		/// rebuilt nodes are new, so the source node is found again by matching its underlying XML
		/// Element. In both branches the node takes the target's index, ReOrderGroupsOrSubAreas
		/// writes the order back, and DragDropEffects.None is returned.
		/// </summary>
		private DragDropEffects GetDragDropEffect(DevExpress.XtraTreeList.TreeList Treelist, DragEventArgs e)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode SourceNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
			Point p = Treelist.PointToClient(new Point(e.X, e.Y));
			DevExpress.XtraTreeList.Nodes.TreeListNode TargetNode = Treelist.CalcHitInfo(p).Node;
			var CurrentItem = Treelist.GetDataRecordByNode(SourceNode) as BaseSiteMapControl;
			var ItemToSwitch = Treelist.GetDataRecordByNode(TargetNode) as BaseSiteMapControl;
			int i1 = Treelist.GetNodeIndex(SourceNode);
			int i2 = Treelist.GetNodeIndex(TargetNode);
			// DragOver sets Effect to None when either record is null or the types differ, so both
			// records here are non-null and of the same type.
			if (CurrentItem.ParentElement != ItemToSwitch.ParentElement)
			{
				CurrentItem.ParentElement = ItemToSwitch.ParentElement;
				Treelist.RefreshDataSource();
				// RefreshNavigationImages is called because RefreshDataSource has rebuilt the
				// nodes after the reparenting.
				RefreshNavigationImages();
				// refresh the nodes as some have been removed by the refresh
				SourceNode = Treelist.AllNodes().Where(NodeTemp =>((BaseXMLObject)Treelist.GetDataRecordByNode(NodeTemp)).Element == CurrentItem.Element).FirstOrDefault();
				Treelist.SetNodeIndex(SourceNode, i2);
				ReOrderGroupsOrSubAreas(SourceNode);
				Treelist.FocusedNode = SourceNode;
			}
			else
			{
				Treelist.SetNodeIndex(SourceNode, i2);
				ReOrderGroupsOrSubAreas(SourceNode);
				SetCurrentObject((BaseSiteMapControl)Treelist.GetDataRecordByNode(SourceNode));
			}
			return DragDropEffects.None;
		}

		/// <summary>
		/// Keeps the focused node in mFocusedNode so UpdateNavigationLabel can refresh it later,
		/// and makes its record the current object.
		/// </summary>
		private void TreelistTemp_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
			mFocusedNode = (e).Node;
			SetCurrentObject((BaseSiteMapControl)treeList.GetDataRecordByNode(mFocusedNode));
		}

		/// <summary>
		/// The old object's binding is committed first, so edits still in the editors land on the
		/// object that is being left.
		/// </summary>
		private void SetCurrentObject(BaseSiteMapControl XMLObject)
		{
			// Preserve Current Object to ensure that changes are committed
			if (_currentObject != null)
			{
				this.BindingContext[_currentObject].EndCurrentEdit();
			}

			bool sameType = false;
			// A layout reload is forced when switching between nothing and something, or when
			// exactly one side is a "nav_dashboards" element, because that sub area can use its
			// own layout. Example: going from the nav_dashboards sub area to another sub area
			// keeps sameType true, yet changeLayout is true.
			bool changeLayout = (XMLObject == null && _currentObject != null)
				|| (XMLObject != null && _currentObject == null)
				|| (XMLObject != null && _currentObject != null && (_currentObject.DisplayName == "nav_dashboards") != (XMLObject.DisplayName == "nav_dashboards"));

			if (XMLObject != null && _currentObject != null && XMLObject.GetType() == _currentObject.GetType())
			{
				sameType = true;
			}
			EndDataUpdate();

			_currentObject = XMLObject;

			// Must follow the assignment because the button state is computed from _currentObject.
			EnableDisableButtons();

			// Switching between two elements of the same kind keeps the layout already loaded and
			// only rebinds.
			if (!sameType || changeLayout)
			{
				ShowHideEditorsBasedOnCurrentObject();
			}

			// Bound after the layout is restored, so the editors in the new layout receive the
			// values.
			BindCurrentObjectToEditors();

			UpdateObjectLabel();

			UpdateSuperTips();

			RefreshTitlesAndDescriptions();

			RefreshPrivileges();
		}

		/// <summary>
		/// For a null object the group caption is left with its previous text.
		/// </summary>
		private void UpdateObjectLabel()
		{
			if (_currentObject is Area)
			{
				LayoutControlGroupMain.Text = "Area: " + GetCaptionFromSitemapControl(_currentObject);
			}
			else if (_currentObject is Group)
			{
				LayoutControlGroupMain.Text = "Group: " + GetCaptionFromSitemapControl(_currentObject);
			}
			else if (_currentObject is SubArea)
			{
				LayoutControlGroupMain.Text = "Sub Area: " + GetCaptionFromSitemapControl(_currentObject);
			}
		}

		/// <summary>
		/// Areas show their caption on the nav bar group. Any other kind needs mFocusedNode to be
		/// set, so its tree node can be redrawn with the new caption.
		/// </summary>
		private void UpdateNavigationLabel()
		{
			if (_currentObject is Area)
			{
				_focusedGroup.Caption = GetCaptionFromSitemapControl(_currentObject);
			}
			else
			{
				mFocusedNode.TreeList.RefreshNode(mFocusedNode);
			}
		}

		/// <summary>
		/// Move Up is disabled at index 0, and Move Down at the last index among the item's
		/// siblings. Example: a group at index 2 of 3 root nodes gets Up enabled and Down disabled.
		/// </summary>
		private void EnableDisableButtons()
		{
			int i = GetItemIndex(_currentObject);
			int count = 0;
			if (_currentObject is Area)
			{
				// Areas are counted as nav bar groups.
				count = NavBarControlSitemap.Groups.Count;
			}
			else if (_currentObject is Group)
			{
				// Groups are the root nodes of the current area's tree list.
				count = _currentTreeList.Nodes.Count;
			}
			else if (_currentObject is SubArea)
			{
				// Sub area siblings are counted under the focused node's parent, which assumes the
				// focused node is the sub area inside a group node.
				count = _currentTreeList.FocusedNode.ParentNode.Nodes.Count;
			}

			if (i == 0)
			{
				BarButtonItemMoveUp.Enabled = false;
			}
			else
			{
				BarButtonItemMoveUp.Enabled = true;
			}

			if (i == count - 1)
			{
				BarButtonItemMoveDown.Enabled = false;
			}
			else
			{
				BarButtonItemMoveDown.Enabled = true;
			}
		}

		/// <summary>
		/// Fresh tooltips replace the old ones on every call, so items never pile up. With no
		/// current object the buttons keep empty tooltips.
		/// </summary>
		private void UpdateSuperTips()
		{
			BarButtonItemAddItem.SuperTip = new SuperToolTip();
			BarButtonItemRemove.SuperTip = new SuperToolTip();
			BarButtonItemMoveUp.SuperTip = new SuperToolTip();
			BarButtonItemMoveDown.SuperTip = new SuperToolTip();

			if (_currentObject != null)
			{
				if (_currentObject is Area)
				{
					BarButtonItemAddItem.SuperTip.Items.Add("Click here to add a new Area");
					BarButtonItemRemove.SuperTip.Items.Add("Click here to remove the currently selected Area");
					BarButtonItemMoveUp.SuperTip.Items.Add("Click here to move the selected Area up on the sitemap");
					BarButtonItemMoveDown.SuperTip.Items.Add("Click here to move the selected Area down on the sitemap");
				}
				else if (_currentObject is Group)
				{
					BarButtonItemAddItem.SuperTip.Items.Add("Click here to add a new Group");
					BarButtonItemRemove.SuperTip.Items.Add("Click here to remove the currently selected Group");
					BarButtonItemMoveUp.SuperTip.Items.Add("Click here to move the selected Group up on the sitemap");
					BarButtonItemMoveDown.SuperTip.Items.Add("Click here to move the selected Group down on the sitemap");
				}
				else if (_currentObject is SubArea)
				{
					BarButtonItemAddItem.SuperTip.Items.Add("Click here to add a new Sub Area");
					BarButtonItemRemove.SuperTip.Items.Add("Click here to remove the currently selected Sub Area");
					BarButtonItemMoveUp.SuperTip.Items.Add("Click here to move the selected Sub Area up on the sitemap");
					BarButtonItemMoveDown.SuperTip.Items.Add("Click here to move the selected Sub Area down on the sitemap");
				}
			}
		}

		/// <summary>
		/// Closes any in-cell editor open in the descriptions, privileges and titles grids.
		/// </summary>
		public void CloseActiveEditors()
		{
			GridViewDescriptions.CloseEditor();
			gridViewPrivileges.CloseEditor();
			GridViewTitles.CloseEditor();
		}

		/// <summary>
		/// PostEditor runs while the grids are still bound to the previous object's collections, so
		/// pending cell values are written there before the data source is swapped.
		/// </summary>
		private void RefreshTitlesAndDescriptions()
		{
			GridViewDescriptions.PostEditor();
			GridViewTitles.PostEditor();
			if (_currentObject != null)
			{
				GridControlTitles.DataSource = _currentObject.Titles;
				GridControlDescriptions.DataSource = _currentObject.Descriptions;
				GridViewTitles.RefreshData();
				GridViewDescriptions.RefreshData();
			}
			else
			{
				GridControlTitles.DataSource = null;
				GridControlDescriptions.DataSource = null;
				GridViewTitles.RefreshData();
				GridViewDescriptions.RefreshData();
			}
		}

		/// <summary>
		/// Only sub areas have privileges; every other kind, or no selection, empties the grid.
		/// </summary>
		private void RefreshPrivileges()
		{
			gridViewPrivileges.PostEditor();
			if (_currentObject != null && _currentObject is SubArea)
			{
				gridControlPrivileges.DataSource = ((SubArea)_currentObject).Privileges;
				gridViewPrivileges.RefreshData();
			}
			else
			{
				gridControlPrivileges.DataSource = null;
				gridViewPrivileges.RefreshData();
			}
		}

		/// <summary>
		/// Every selection adds a new binding to each editor. WinForms rejects a second binding on
		/// the same control property, so all bindings must be removed first.
		/// </summary>
		private void ClearCurrentDataBindings()
		{
			CheckEditAvailableOffline.DataBindings.Clear();
			TextEditCheckExtensionProperty.DataBindings.Clear();
			CheckedComboBoxEditClient.DataBindings.Clear();
			TextEditDescription.DataBindings.Clear();
			TextEditDescriptionResourceID.DataBindings.Clear();
			LookUpEditEntity.DataBindings.Clear();
			TextEditGetStartedPanePath.DataBindings.Clear();
			TextEditGetStartedPanePathAdmin.DataBindings.Clear();
			TextEditGetStartedPanePathOutlook.DataBindings.Clear();
			TextEditGetStartedPanePathOutlookAdmin.DataBindings.Clear();
			LookUpEditDefaultDashboard.DataBindings.Clear();
			ImageComboBoxEditIcon.DataBindings.Clear();
			TextEditID.DataBindings.Clear();
			CheckEditIsProfile.DataBindings.Clear();
			TextEditLicense.DataBindings.Clear();
			ImageComboBoxEditOutlookShortcutIcon.DataBindings.Clear();
			CheckEditPassParams.DataBindings.Clear();
			TextEditResourceID.DataBindings.Clear();
			CheckEditShowGroups.DataBindings.Clear();
			CheckedComboBoxEditSKU.DataBindings.Clear();
			TextEditTitle.DataBindings.Clear();
			TextEditURL.DataBindings.Clear();
		}

		/// <summary>
		/// The BindingContext or its manager may not exist yet if an object is selected too early,
		/// hence the null checks before committing.
		/// </summary>
		public void EndDataUpdate()
		{
			// We need to check this as PropertyManager may not be created yet, if we select an object too soon
			if (this.BindingContext != null && _currentObject != null && this.BindingContext[_currentObject] != null)
			{
				this.BindingContext[_currentObject].EndCurrentEdit();
			}
		}

		/// <summary>
		/// OnPropertyChanged pushes each editor change into the object immediately, without waiting
		/// for validation. The first eight bindings apply to every kind, and the rest depend on the
		/// element type.
		/// </summary>
		private void BindCurrentObjectToEditors()
		{
			ClearCurrentDataBindings();

			if (_currentObject != null)
			{
				TextEditDescription.DataBindings.Add("EditValue", _currentObject, "Description", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditDescriptionResourceID.DataBindings.Add("EditValue", _currentObject, "DescriptionResourceID", false, DataSourceUpdateMode.OnPropertyChanged);
				ImageComboBoxEditIcon.DataBindings.Add("EditValue", _currentObject, "Icon", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditID.DataBindings.Add("EditValue", _currentObject, "Id", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditLicense.DataBindings.Add("EditValue", _currentObject, "License", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditResourceID.DataBindings.Add("EditValue", _currentObject, "ResourceId", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditTitle.DataBindings.Add("EditValue", _currentObject, "Title", false, DataSourceUpdateMode.OnPropertyChanged);
				TextEditURL.DataBindings.Add("EditValue", _currentObject, "Url", false, DataSourceUpdateMode.OnPropertyChanged);

				if (_currentObject is Area)
				{
					CheckEditShowGroups.DataBindings.Add("Checked", _currentObject, "ShowGroups", false, DataSourceUpdateMode.OnPropertyChanged);
				}
				else if (_currentObject is Group)
				{
					CheckEditIsProfile.DataBindings.Add("Checked", _currentObject, "IsProfile", false, DataSourceUpdateMode.OnPropertyChanged);
				}
				else if (_currentObject is SubArea)
				{
					SubArea subArea = _currentObject as SubArea;
					// DefaultDashboard is bound only when _version is 6.0 or higher.
					if (_version >= new Version(6, 0))
					{
						LookUpEditDefaultDashboard.DataBindings.Add("EditValue", subArea, "DefaultDashboard", false, DataSourceUpdateMode.OnPropertyChanged);
					}
					CheckEditAvailableOffline.DataBindings.Add("Checked", _currentObject, "AvailableOffline", false, DataSourceUpdateMode.OnPropertyChanged);
					TextEditCheckExtensionProperty.DataBindings.Add("EditValue", _currentObject, "CheckExtensionProperty", false, DataSourceUpdateMode.OnPropertyChanged);
					// The checked combo boxes for Client and SKU get their value set explicitly
					// before the binding is added.
					CheckedComboBoxEditClient.SetEditValue(subArea.Client);
					CheckedComboBoxEditClient.DataBindings.Add("EditValue", subArea, "Client", false, DataSourceUpdateMode.OnPropertyChanged);
					LookUpEditEntity.DataBindings.Add("EditValue", subArea, "Entity", false, DataSourceUpdateMode.OnPropertyChanged);
					TextEditGetStartedPanePath.DataBindings.Add("EditValue", subArea, "GetStartedPanePath", false, DataSourceUpdateMode.OnPropertyChanged);
					TextEditGetStartedPanePathAdmin.DataBindings.Add("EditValue", subArea, "GetStartedPanePathAdmin", false, DataSourceUpdateMode.OnPropertyChanged);
					TextEditGetStartedPanePathOutlook.DataBindings.Add("EditValue", subArea, "GetStartedPanePathOutlook", false, DataSourceUpdateMode.OnPropertyChanged);
					// The editor named ...OutlookAdmin binds to the property spelled
					// GetStartedPanePathAdminOutlook.
					TextEditGetStartedPanePathOutlookAdmin.DataBindings.Add("EditValue", subArea, "GetStartedPanePathAdminOutlook", false, DataSourceUpdateMode.OnPropertyChanged);
					ImageComboBoxEditOutlookShortcutIcon.DataBindings.Add("EditValue", subArea, "OutlookShortcutIcon", false, DataSourceUpdateMode.OnPropertyChanged);
					CheckEditPassParams.DataBindings.Add("Checked", subArea, "PassParams", false, DataSourceUpdateMode.OnPropertyChanged);
					CheckedComboBoxEditSKU.SetEditValue(subArea.SKU);
					CheckedComboBoxEditSKU.DataBindings.Add("EditValue", subArea, "SKU", false, DataSourceUpdateMode.OnPropertyChanged);
				}
			}
		}

		/// <summary>
		/// Layouts are stored as resource strings. Each one is written into a memory stream and
		/// restored from it, and the control is hidden when nothing is selected.
		/// </summary>
		private void ShowHideEditorsBasedOnCurrentObject()
		{
			layoutControl1.BeginUpdate();

			if (_currentObject == null)
			{
				layoutControl1.Visible = false;
			}
			else
			{
				layoutControl1.Visible = true;
				using (MemoryStream ms = new MemoryStream())
				{
					StreamWriter sw = new StreamWriter(ms);
					if (_currentObject is Area)
					{
						sw.Write(Resources.AreaLayout);
                        // StreamWriter buffers its output, so Flush is needed before the stream
                        // holds the text. Rewinding to 0 lets the restore read it from the start.
                        sw.Flush();
                        ms.Position = 0;
						layoutControl1.RestoreLayoutFromStream(ms);
					}
					else if (_currentObject is Group)
					{
						sw.Write(Resources.GroupLayout);
                        sw.Flush();
                        ms.Position = 0;
						layoutControl1.RestoreLayoutFromStream(ms);
					}
					else if (_currentObject is SubArea)
					{
						// Mirrors the nav_dashboards test in SetCurrentObject, which is what
						// forces a reload when this case toggles.
						if (_version >= new Version(6, 0) && _currentObject.DisplayName == "nav_dashboards")
						{
							sw.Write(Resources.SubAreaLayout_2013);
						}
						else
						{
							sw.Write(Resources.SubAreaLayout);
						}
                        sw.Flush();
                        ms.Position = 0;
						layoutControl1.RestoreLayoutFromStream(ms);
					}
				}
			}
			// The skin is reapplied after the restore so the editors match the control's look and
			// feel.
			layoutControl1.LookAndFeel.UseDefaultLookAndFeel = true;
			layoutControl1.LookAndFeel.SkinName = LookAndFeel.SkinName;
			layoutControl1.LookAndFeel.SetSkinStyle(LookAndFeel.SkinName);
			layoutControl1.EndUpdate();
		}

		private void TreelistTemp_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				RemoveCurrentItem();
			}
		}

		/// <summary>
		/// Remembers a plain left-button press on a group caption as a possible drag start. Any
		/// press clears the previous one, and presses with modifier keys never start a drag.
		/// </summary>
		private void NavBarControlSitemap_MouseDown(object sender, MouseEventArgs e)
		{
			DevExpress.XtraNavBar.NavBarControl Navbar = sender as DevExpress.XtraNavBar.NavBarControl;
			_downHitInfo = null;
			DevExpress.XtraNavBar.NavBarHitInfo hitInfo = Navbar.CalcHitInfo(new Point(e.X, e.Y));
			if (Control.ModifierKeys != Keys.None)
			{
				return;
			}
			if (e.Button == MouseButtons.Left && hitInfo.InGroupCaption)
			{
				_downHitInfo = hitInfo;
			}
		}

		private void NavBarControlSitemap_MouseMove(object sender, MouseEventArgs e)
		{
			DevExpress.XtraNavBar.NavBarControl Navbar = sender as DevExpress.XtraNavBar.NavBarControl;
			if (e.Button == MouseButtons.Left && _downHitInfo != null)
			{
				// A drag starts only once the pointer leaves a system drag-size rectangle centred
				// on the press point. Example: a 4x4 size with a press at (100,50) gives a
				// rectangle from (98,48); moving to (103,50) starts the drag.
				Size dragSize = SystemInformation.DragSize;
				Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
					_downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

				if (!dragRect.Contains(new Point(e.X, e.Y)))
				{
					Navbar.DoDragDrop(_downHitInfo.Group, DragDropEffects.Move);
					_downHitInfo = null;
					// The mouse event is marked handled so the nav bar does not also process the
					// move after the drag has started.
					DXMouseEventArgs.GetMouseArgs(e).Handled = true;
				}
			}
		}

		private void NavBarControlSitemap_DragOver(object sender, DragEventArgs e)
		{
			// Item link drags return early, leaving their effect untouched. Group drags may only
			// drop over a group.
			if (e.Data.GetDataPresent(typeof(DevExpress.XtraNavBar.NavBarItemLink)))
			{
				return;
			}
			var Navbar = sender as DevExpress.XtraNavBar.NavBarControl;
			Point p = Navbar.PointToClient(new Point(e.X, e.Y));
			if (Navbar.CalcHitInfo(p).InGroup && e.Data.GetDataPresent(typeof(DevExpress.XtraNavBar.NavBarGroup)))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Moves the dragged area to the target's index, then ReOrderAreas writes the order back.
		/// The moved group is then activated and focused so the editors show it.
		/// </summary>
		private void NavBarControlSitemap_DragDrop(object sender, DragEventArgs e)
		{
			DevExpress.XtraNavBar.NavBarControl Navbar = sender as DevExpress.XtraNavBar.NavBarControl;
			DevExpress.XtraNavBar.NavBarGroup SourceGroup = (DevExpress.XtraNavBar.NavBarGroup)e.Data.GetData(typeof(DevExpress.XtraNavBar.NavBarGroup));
			if (SourceGroup != null)
			{
				Point p = Navbar.PointToClient(new Point(e.X, e.Y));
				DevExpress.XtraNavBar.NavBarGroup targetGroup = Navbar.CalcHitInfo(p).Group;
				if (targetGroup != null)
				{
					Navbar.Groups.Move(Navbar.Groups.IndexOf(SourceGroup), Navbar.Groups.IndexOf(targetGroup));

					ReOrderAreas();
					NavBarControlSitemap.ActiveGroup = SourceGroup;
					GroupFocused(SourceGroup);
				}
			}
		}

		private void NavBarControlSitemap_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the current item, the same as the Delete handler on the tree lists.
			if (e.KeyCode == Keys.Delete)
			{
				RemoveCurrentItem();
			}
		}
	}
}
