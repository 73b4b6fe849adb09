using System.Windows.Forms;

namespace UserAdministrator2
{
	/// <summary>
	/// Walks a tree view's nodes depth first, calling a node function on each parent before its
	/// children. Visit without a function uses VisitorFunction, which must be assigned first.
	/// </summary>
	internal class TreeVisitor
	{
		public delegate void VisitNode(TreeNode node);
		public VisitNode VisitorFunction;
		
		public void Visit( TreeNodeCollection nodes )
		{		
			foreach( TreeNode node in nodes ) 
			{			
				VisitorFunction (node);
				Visit ( node.Nodes );
			}	
		}

		public void Visit( TreeNodeCollection nodes, VisitNode nodeFunction )
		{		
			foreach( TreeNode node in nodes ) 
			{			
				nodeFunction(node);
				Visit ( node.Nodes, nodeFunction );
			}	
		}
	}

}
