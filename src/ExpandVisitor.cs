using System.Windows.Forms;

namespace UserAdministrator2
{
	/// <summary>
	/// Expands every tree node whose data access group is the given object, compared by reference,
	/// once a caller passes the tree's nodes to Visit.
	/// </summary>
	internal class ExpandVisitor : TreeVisitor
	{
		private DataAccessGroup group;

		public ExpandVisitor( DataAccessGroup group )
		{
			this.group = group;
			this.VisitorFunction += new VisitNode( this.ExpandNode );
		}

		private void ExpandNode( TreeNode node )
		{
            if( node == null )
            {
                return;
            }

			if ((( DataAccessGroupTreeItem )node.Tag).DataAccessGroup == group)
			{
                node.Expand();
			}
		}
	}
}
