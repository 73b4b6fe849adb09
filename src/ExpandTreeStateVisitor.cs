using System.Collections.Generic;
using System.Windows.Forms;

namespace UserAdministrator2
{
	/// <summary>
	/// Records which data access group nodes of a tree view are expanded at construction, and
	/// ResetOldState later applies that record again. The record is keyed by group rather than by
	/// node, so new nodes showing the same group get their old state back.
	/// </summary>
	internal class ExpandTreeStateVisitor : TreeVisitor
	{
		private Dictionary<DataAccessGroup,bool> expanded;
		private TreeView	treeView;

		public ExpandTreeStateVisitor( TreeView treeView )
		{
			this.treeView = treeView;
			this.expanded = new Dictionary<DataAccessGroup,bool>();
			Visit( treeView.Nodes, new VisitNode(this.StoreExpanded) );
		}

		public void ResetOldState()
		{
			Visit( treeView.Nodes, new VisitNode(this.RestoreExpanded) );
		}

		public void StoreExpanded( TreeNode node )
		{
			DataAccessGroupTreeItem item = node.Tag as DataAccessGroupTreeItem;

			if (expanded.ContainsKey (item.DataAccessGroup ) )
			{
				expanded[item.DataAccessGroup] = node.IsExpanded;
			}
			else
			{
				expanded.Add ( item.DataAccessGroup, node.IsExpanded );
			}
		}

		public void RestoreExpanded( TreeNode node )
		{
			DataAccessGroupTreeItem item = (DataAccessGroupTreeItem)node.Tag;

			if (expanded.ContainsKey( item.DataAccessGroup ) && expanded[item.DataAccessGroup] == true )
			{
				node.Expand();
			}
			else
			{
				// Groups missing from the record, such as ones added since, end up collapsed.
				node.Collapse();
			}
		}

		
	}
}
