using System.Windows.Forms;

namespace UserAdministrator2
{
	/// <summary>
	/// Searches a tree for the node of a data access group, accepting a node holding the same
	/// object or just the same name.
	/// </summary>
	internal class FindDataAccessGroupVisitor : TreeVisitor
	{
		private DataAccessGroup group;
		private TreeNode groupTreeNode;

		public FindDataAccessGroupVisitor( DataAccessGroup group )
		{
			this.group = group;
			this.groupTreeNode = null;
			this.VisitorFunction += new VisitNode( this.SelectFunction );
		}

		public TreeNode GroupNode
		{
			get
			{
				return groupTreeNode;
			}
		}

		private void SelectFunction( TreeNode node )
		{
			DataAccessGroup nodeGroup = (( DataAccessGroupTreeItem )node.Tag).DataAccessGroup;

			if (nodeGroup == group)
			{
				// Each match overwrites the previous one, so the last in parent-first order wins.
				// GroupNode stays null if none matches.
				groupTreeNode = node;
			}
			else
			if (nodeGroup.Name == group.Name)
			{
				groupTreeNode = node;
			}
		}
	}
}
