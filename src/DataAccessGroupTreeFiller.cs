/*
 * Rebuilds a Windows Forms tree view from the data access groups, optionally filtered by a text.
 * The groups are wrapped in tree items, pruned by DataAccessGroupFilter, sorted, and turned into
 * nodes whose Tag holds their item. With a filter, matching nodes are highlighted yellow and nodes
 * with matching descendants are expanded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Drawing;

namespace UserAdministrator2
{
    class DataAccessGroupTreeFiller
    {
        private TreeView Tree {get; set;}

        public DataAccessGroupTreeFiller(TreeView tree)
        {
            Tree = tree;
        }

        /// <summary>
        /// Relies on every node's Tag being a DataAccessGroupTreeItem, as FillDataAccessGroup sets
        /// it. Returns null when nothing is selected.
        /// </summary>
        private DataAccessGroup SelectedCurrentDataAccessGroup
        {
            get
            {
                if (Tree.SelectedNode == null)
                {
                    return null;
                }
                return ((DataAccessGroupTreeItem)Tree.SelectedNode.Tag).DataAccessGroup;
            }
        }

        /// <summary>
        /// The selection must be read for filtering before Tree.Nodes.Clear discards it. Root items
        /// are first sorted by name using the current culture, and then Tree.Sort orders the nodes
        /// again. When a filter is applied, the selection is cleared at the end.
        /// </summary>
        public void FillTree(ReadOnlyCollection<DataAccessGroup> dataAccessGroups, String filter)
        {
            List<DataAccessGroupTreeItem> sortedList = new List<DataAccessGroupTreeItem>(dataAccessGroups.Count);
            foreach (DataAccessGroup dag in dataAccessGroups)
            {
                sortedList.Add(new DataAccessGroupTreeItem(dag));
            }

            if (filter.Length > 0)
            {
                sortedList = DataAccessGroupFilter.FilterDataAccessGroups(sortedList, filter, SelectedCurrentDataAccessGroup);
            }

            sortedList.Sort(new ItemNameComparer());

            Tree.Nodes.Clear();

            foreach (DataAccessGroupTreeItem group in sortedList)
            {
                FillDataAccessGroup(Tree.Nodes, group);
            }

            Tree.Sort();
            if (filter.Length > 0)
            {
                ExpandFilteredNodes(Tree.Nodes, filter);
                Tree.SelectedNode = null;
            }
        }

        /// <summary>
        /// Creates one node per item, with image index 0 for both states and a transparent
        /// background, which also drops any earlier highlight. Then recurses into the item's
        /// children.
        /// </summary>
        private void FillDataAccessGroup(TreeNodeCollection parentNodes, DataAccessGroupTreeItem dataAccessGroupItem)
        {
            TreeNode treeNode = new TreeNode(dataAccessGroupItem.Name, 0, 0);
            treeNode.BackColor = Color.Transparent;
            treeNode.Tag = dataAccessGroupItem;
            parentNodes.Add(treeNode);
            foreach (DataAccessGroupTreeItem child in dataAccessGroupItem.Children)
            {
                FillDataAccessGroup(treeNode.Nodes, child);
            }
        }

        /// <summary>
        /// Highlights each matching node and expands a node when any descendant matches. A node
        /// that only matches itself stays collapsed.
        /// </summary>
        private void ExpandFilteredNodes(TreeNodeCollection Nodes, String currentFilterValue)
        {
            foreach (TreeNode node in Nodes)
            {
                NodeMatchesFilter(node, currentFilterValue);

                TreeNodeCollection nodes = node.Nodes;
                if (nodes.Count > 0)
                {
                    ExpandFilteredNodes(nodes, currentFilterValue);
                    if (ChildNodeMatchesFilter(nodes, currentFilterValue))
                    {
                        node.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// True when any node in the collection, or anywhere below it, matches. Matches are
        /// coloured as a side effect, the method returns at the first matching node, and it
        /// re-walks subtrees that ExpandFilteredNodes has already visited.
        /// </summary>
        private bool ChildNodeMatchesFilter(TreeNodeCollection Nodes, String currentFilterValue)
        {
            foreach (TreeNode node in Nodes)
            {
                bool match = NodeMatchesFilter(node, currentFilterValue);
                if (ChildNodeMatchesFilter(node.Nodes, currentFilterValue))
                {
                    match = true;
                }
                if (match)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the shared substring test and paints the node yellow on a match.
        /// </summary>
        private bool NodeMatchesFilter(TreeNode node, String currentFilterValue)
        {
            if (DataAccessGroupFilter.NodeMatchesFilter(node.Text, currentFilterValue))
            {
                node.BackColor = Color.Yellow;
                return true;
            }
            return false;
        }

        private class ItemNameComparer : IComparer<DataAccessGroupTreeItem>
        {
            public int Compare(DataAccessGroupTreeItem x, DataAccessGroupTreeItem y)
            {
                return StringComparer.CurrentCulture.Compare(x.Name, y.Name);
            }
        }

    }
}
