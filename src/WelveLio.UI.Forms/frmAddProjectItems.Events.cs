/*
 * Lets the user pick CRM items from a checkable tree and adds them to a chosen solution and to
 * project files. Checking a node spreads the same state down to its children, or, for a proxy
 * class node, across every attribute node of the same entity. The tree's custom summary counts
 * what will be added. On the add button the tree is walked to collect checked items that have no
 * file yet. Attribute option sets are grouped by parent record and attached to entity joins, which
 * are sent to the solution. Files are then created for each item and a compile request follows.
 * Changing the solution reloads the items.
 */
namespace WelveLio.UI.Forms
{
    using Common;
    using Common.ApplicationObjects;
    using Common.ProxyClasses;
    using Common.UI;
    using DevExpress.Data;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Microsoft.VisualStudio.Shell.Interop;
    using Microsoft.Xrm.Sdk.Messages;
    using Microsoft.Xrm.Sdk.Metadata;
    using Model;
    using Newtonsoft.Json;
    using PRINETOR.Controls;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmAddProjectItems : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Applies the given node's check state by recursion. Only nodes whose state differs are
        /// changed and visited again, so the cascade stops once a branch already matches. Nodes
        /// that fail CanCheckNode are skipped together with their whole subtree.
        /// </summary>
        private void OnNodeChecked(DevExpress.XtraTreeList.Nodes.TreeListNode TreeNode, DataNodeBase DataNode)
        {
            if (!(DataNode is ProxyClassNode))
            {
                // Nodes that are not proxy classes pass their state straight down to their direct
                // children.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode SubNode in TreeNode.Nodes)
                {
                    if (CanCheckNode(SubNode))
                    {
                        if (SubNode.Checked != TreeNode.Checked)
                        {
                            SubNode.Checked = TreeNode.Checked;
                            var SubTreeNodeData = TreeListResources.GetDataRecordByNode(SubNode) ;

                            OnNodeChecked(SubNode, (DataNodeBase)SubTreeNodeData);
                        }
                    }
                }
            }

            if (DataNode is ProxyClassNode)
            {
                var EntityNodeTemp = (DataNode as ProxyClassNode);

                // A proxy class node is linked to attribute nodes anywhere in the tree, not to its
                // children. These are the nodes whose type is CrmEntityAttribute and whose
                // attribute belongs to the entity with the same logical name as this proxy class's
                // metadata.
                var RelativeAttributesNodes = TreeListResources.AllNodes().Where(NodeTemp => NodeTemp.GetValue("NodeType").ToString() == "CrmEntityAttribute" && (NodeTemp.GetValue("CRMElement") as CRMEntityAttribute).EntityName == EntityNodeTemp.EntityMetadata.LogicalName).ToList();

                foreach (var RelatedAttributeNode in RelativeAttributesNodes)
                {
                    if (CanCheckNode(RelatedAttributeNode))
                    {
                        if (RelatedAttributeNode.Checked != TreeNode.Checked)
                        {
                            RelatedAttributeNode.Checked = TreeNode.Checked;

                            var RelatedAttributeNodeData = TreeListResources.GetDataRecordByNode(RelatedAttributeNode);

                            OnNodeChecked(RelatedAttributeNode, (DataNodeBase)RelatedAttributeNodeData);
                        }
                    }
                }
            }
        }

        private void treeList1_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
        {
            if (!CanCheckNode(e.Node))
            {
                // Nodes that fail CanCheckNode are drawn with a disabled check box, which matches
                // OnNodeChecked skipping them.
                e.ObjectArgs.State = ObjectState.Disabled;
            }
        }
        /// <summary>
        /// Walks the tree depth first and appends each checked importable item to ItemsToImport. A
        /// node's children are visited even when the node itself is unchecked.
        /// </summary>
        private void ProcessTreeListNode(DevExpress.XtraTreeList.Nodes.TreeListNode Node, List<DataNodeBase> ItemsToImport)
        {
            if (Node.CheckState == CheckState.Checked)
            {
                var TreeNodeData = (DataNodeBase)TreeListResources.GetDataRecordByNode(Node);
                 
                if (TreeNodeData is RecordDataNode)
                {
                    var TreeNodeRecord = TreeNodeData as RecordDataNode;

                    // A record node counts only if no file exists for it yet and it carries a CRM
                    // entity. Metadata nodes need only the missing file.
                    if (TreeNodeRecord.ExistingFile == null && TreeNodeRecord.CRMEntity != null)
                    {
                        ItemsToImport.Add(TreeNodeData);
                    }
                }
                else if (TreeNodeData is EntityMetadataNodeBase)
                {
                    if (TreeNodeData.ExistingFile == null)
                    {
                        ItemsToImport.Add(TreeNodeData);
                    }
                }
            }

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in Node.Nodes)
            {
                ProcessTreeListNode(subNode, ItemsToImport);
            }
        }
        private void TreeListResources_GetCustomSummaryValue(object sender, DevExpress.XtraTreeList.GetCustomSummaryValueEventArgs e)
        {
            var NodesToAdd = TreeListResources.AllNodes().Where(NodeTemp => 
            {
                if (NodeTemp.CheckState == CheckState.Checked)
                {
                    // Counts checked nodes that can be checked, but leaves out root nodes that
                    // have children.
                    if (NodeTemp.ParentNode != null || !NodeTemp.HasChildren)
                    {
                        return CanCheckNode(NodeTemp);
                    }
                }

                return false;
            }).ToList();

            var ProxyClasses = NodesToAdd.Where(NodeTemp => TreeListResources.GetDataRecordByNode(NodeTemp) is ProxyClassNode).Select(NodeTemp => TreeListResources.GetDataRecordByNode(NodeTemp) as ProxyClassNode).ToList();
            var NumberOfEntities = ProxyClasses.Select(NodeTemp => NodeTemp.EntityMetadata.LogicalName).Distinct().Count();

            // A proxy class counts once per entity, not once per node. For example, 5 nodes to
            // add, 3 of them proxy classes over 2 entities, give 5 - 3 + 2 = 4.
            e.CustomValue = NodesToAdd.Count - ProxyClasses.Count + NumberOfEntities; 
        }

        #region Solution

        private async void LookUpEditSolution_EditValueChanged(object sender, EventArgs e)
        {
            // The other-solution option appears only when a previous organization solution exists
            // and the newly selected solution differs from it.
            var oldSelectedSolution = _solutionContainers.FirstOrDefault(solution => solution.Id == _crmOrganization.SelectedSolution?.Id);
            if (oldSelectedSolution != null && SelectedSolution != null && SelectedSolution.Id != oldSelectedSolution.Id)
            {
                layoutControlItemCurrentSolution.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                // Unchecking here keeps the hidden box from later adding components to the current
                // solution a second time.
                checkEditAddToCurrentSolution.Checked = false;
                layoutControlItemCurrentSolution.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // The visibility update still runs while the form is loading; only the item reload is
            // skipped.
            if (_isLoading)
                return;

            this.ShowLoadingPanel();

            await LoadItems();

            this.HideLoadingPanel();
        }
        /// <summary>
        /// Fills the lookup's PublisherName and PublisherPrefix columns. It takes the solution at
        /// the row index and finds the publisher with the matching id.
        /// </summary>
        private void LookUpEditSolution_GetNotInListValue(object sender, GetNotInListValueEventArgs e)
        {
            var Solution = _solutionContainers[e.RecordIndex];
            var Publisher = _publishers.FirstOrDefault(PublisherTemp => Solution.Publisher.Id == PublisherTemp.Id); ;

            if (e.FieldName == "PublisherName")
            {
                e.Value = Publisher.DisplayName;
                return;
            }
            if (e.FieldName == "PublisherPrefix")
            {
                e.Value = Publisher.Prefix;
            }
        }

        #endregion
        #region Button actions

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Returns Cancel to the caller before closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private async void simpleButtonAddToProject_Click(object sender, EventArgs e)
        {
            #region Validate Params
            // Validation runs before any work starts. Both failures show an error and leave the
            // form open.
            if (TreeListResources.AllNodes().Count(NodeTemp => NodeTemp.Checked) == 0)
            {
                this.ShowError("You should choose at least one item to perform this operation!");

                return;
            }
            if (SelectedSolution == null)
            {
                this.ShowError("You should select a solution to add elements to!");

                return;
            }
            #endregion  

            // The import runs inside TimeoutAsync, and its status is reported through the status
            // bar.
            await this.TimeoutAsync(async () =>
            {
                await SetStatusBarMessageAsync("Importing... please wait");

                #region Create joins & add entities 

                var Solution = SelectedSolution;
                var ReadyJoins = new List<ComponentImportModel>();
                // Holds option metadata keyed by each attribute's parent record id. Later each
                // entity looks itself up here by its MetadataId.
                var DependentComponents = new Dictionary<Guid, OptionMetadataCollection>();
                var ItemsToImport = new List<DataNodeBase>();

                // Collection starts from the first root node only.
                ProcessTreeListNode(TreeListResources.TreeStructure.Nodes[0], ItemsToImport);

                #region Collect attribute Components

                var AttributeItems = ItemsToImport.Where(item => item.NodeType == NodeType.Attribute).ToList();

                foreach (var treeNodeData in AttributeItems)
                {
                    var Attribute = ((CRMEntityAttribute)treeNodeData).AttributeMetadata;
                    var relatedOptions = new OptionMetadataCollection();

                    // Only picklist, state, status and boolean attributes supply options. Any
                    // other type leaves relatedOptions empty, but its parent key is still
                    // registered below.
                    if (Attribute.AttributeType == Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Picklist || Attribute.AttributeType == Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.State || Attribute.AttributeType == Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Status || Attribute.AttributeType == Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Boolean)
                    {
                        switch (Attribute.AttributeType)
                        {
                            case Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.State:
                            case Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Status:
                                // State and status attributes read the OptionSet property through
                                // reflection, then take its Options collection.
                                relatedOptions = (OptionMetadataCollection)Attribute.GetType().GetProperty("OptionSet").GetValue(Attribute).GetType().GetProperty("Options").GetValue(Attribute.GetType().GetProperty("OptionSet").GetValue(Attribute));
                                break;

                            case Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Picklist:
                                relatedOptions = ((Microsoft.Xrm.Sdk.Metadata.PicklistAttributeMetadata)Attribute).OptionSet.Options;
                                break;

                            case Microsoft.Xrm.Sdk.Metadata.AttributeTypeCode.Boolean:
                                relatedOptions = ((Microsoft.Xrm.Sdk.Metadata.BooleanAttributeMetadata)Attribute).OptionSet.Options;
                                break;
                        }
                    }

                    var parentId = ((CRMEntityAttribute)treeNodeData).ParentRecord.Id;
                    // Several attributes of one parent add their options to the same collection,
                    // so options pile up per parent.
                    if (!DependentComponents.ContainsKey(parentId))
                    {
                        DependentComponents.Add(parentId, new OptionMetadataCollection());
                    }
                    foreach (var option in relatedOptions)
                    {
                        DependentComponents[parentId].Add(option);
                    }
                }

                #endregion
                #region Collect Entity & EntityItems Components

                // Each entity and entity item becomes a join of type Existing. Its ID is the
                // upper-case MetadataId, and it carries any options collected for that MetadataId,
                // or null if none were collected.
                var EntityItems = ItemsToImport.Where(item => item.NodeType == NodeType.Entity || item.NodeType == NodeType.EntityItem).ToList();

                foreach (var Item in EntityItems)
                {
                    var Metadata = ((CrmEntity)Item).EntityMetadata;
                    ReadyJoins.Add(new ComponentImportModel()
                    {
                        ComponentType = componenttype.Entity,
                        Type = "Existing",
                        ID = Metadata.MetadataId.ToString().ToUpper(),
                        LogicalName = Metadata.LogicalName,
                        DependentComponents = DependentComponents.ContainsKey(Metadata.MetadataId.Value) ? DependentComponents[Metadata.MetadataId.Value] : null
                    });
                    // Entity items are also passed to the solution handler's AddSolutionComponent,
                    // on top of the join.
                    if (Item.NodeType == NodeType.EntityItem)
                    {
                        _crmOrganization.SolutionHandler.AddSolutionComponent((CrmEntity)Item);
                    }
                }

                #endregion

                // All joins go to the selected solution in one call, after every join is built.
                await this.AddSolutionComponentsAsync(Solution, ReadyJoins);

                #endregion       
                #region Create remaining components 

                // The same joins go to the organization's current solution as well when the user
                // asked for that and it is a different solution.
                if (checkEditAddToCurrentSolution.Checked && (!_crmOrganization.SelectedSolution.Id.Equals(Solution.Id)))
                {
                    await this.AddSolutionComponentsAsync(_crmOrganization.SelectedSolution, ReadyJoins);
                }

                foreach (var Item in ItemsToImport)
                {
                    // Storing the created file in ExistingFile makes ProcessTreeListNode skip
                    // these items on any later pass.
                    Item.ExistingFile = VSElementHelper.CreateCrmFile(Item);
                }

                // The compile request runs only after all files are created.
                await _crmOrganization.SolutionHandler.SendCompileRequest().OnErrorResumeNext();

                #endregion

                // The count reported is the number of collected items, attributes included.
                await SetStatusBarMessageAsync($"Successfully added {ItemsToImport.Count} elements to solution {Solution.UniqueName}", true);

                // Sets OK so the caller can tell the import finished before the form closes.
                this.DialogResult = DialogResult.OK;
                Close();
            });
        }

        #endregion
    }
}
