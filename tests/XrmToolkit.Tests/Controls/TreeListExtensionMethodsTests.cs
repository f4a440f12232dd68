using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PRINETOR.Controls;
using Xunit;

namespace XrmToolkit.Tests.Controls
{
    [Collection("WinForms")]
    public class TreeListExtensionMethodsTests
    {
        /// <summary>
        /// A record of the tree list's virtual data, as the project's forms write them.
        /// </summary>
        private class Item : TreeList.IVirtualTreeListData
        {
            private readonly List<Item> _children;

            public Item(string name, params Item[] children)
            {
                Name = name;
                _children = children.ToList();
            }

            public string Name { get; }

            public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info) => info.Children = _children;

            public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info) => info.CellData = Name;

            public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
            {
            }
        }

        private static TreeList NewTreeList()
        {
            var treeList = new TreeList();
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.DataSource = new Item("root",
                new Item("Web",
                    new Item("Scripts", new Item("account.js"), new Item("contact.js")),
                    new Item("Images")),
                new Item("Plugins", new Item("Plugins.dll")));
            return treeList;
        }

        private static IEnumerable<string> Names(TreeList treeList, IEnumerable<TreeListNode> nodes) =>
            nodes.Select(node => ((Item)treeList.GetDataRecordByNode(node)).Name);

        [Fact]
        public void AllNodes_FindsTheNodesOfEveryLevel_ParentsBeforeTheirChildren()
        {
            using (var treeList = NewTreeList())
            {
                var nodes = treeList.AllNodes();

                Assert.Equal(new[] { "Web", "Scripts", "account.js", "contact.js", "Images", "Plugins", "Plugins.dll" }, Names(treeList, nodes));
                Assert.Equal(new[] { 0, 1, 2, 2, 1, 0, 1 }, nodes.Select(node => node.Level));
            }
        }

        [Fact]
        public void AllNodes_GivesTheCheckedNodes_AfterAParentsCheckIsPassedToItsChildren()
        {
            using (var treeList = NewTreeList())
            {
                treeList.NodeChanged += (sender, e) =>
                {
                    if (e.ChangeType == NodeChangeTypeEnum.CheckedState)
                    {
                        foreach (var child in e.Node.Nodes)
                            child.Checked = e.Node.Checked;
                    }
                };

                treeList.Nodes[0].Nodes[0].Checked = true;
                treeList.Nodes[1].Nodes[0].Checked = true;

                var checkedNodes = treeList.AllNodes().Where(node => node.Checked);
                Assert.Equal(new[] { "Scripts", "account.js", "contact.js", "Plugins.dll" }, Names(treeList, checkedNodes));
            }
        }
    }
}
