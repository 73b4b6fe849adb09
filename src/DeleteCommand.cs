using System;
using System.Collections.Generic;

namespace UserAdministrator2
{
	/// <summary>
	/// Undoable command that removes a list of users, function right groups and data access groups
	/// from the shared data and can put them back. Execute sends each object to the Remove overload
	/// for its runtime type. Before removing a data access group, it records the group's parent so
	/// that Undo can pass it to the Add overload that takes a parent. Objects of any other type are
	/// skipped both ways.
	/// </summary>
	internal class DeleteCommand : ICommandInterface
	{
		UserAdministratorData data;
		List<IUserAdministratorDataObject> deleteObjects;

		/// <summary>
		/// The parent of each deleted data access group, so that undo re-adds it there.
		/// </summary>
		Dictionary<DataAccessGroup, DataAccessGroup> oldParents = new Dictionary<DataAccessGroup, DataAccessGroup>();

		public DeleteCommand( UserAdministratorData data, List<IUserAdministratorDataObject> objects )
		{
			this.data = data;
			this.deleteObjects = objects;
		}

		UserAdministratorData Data
		{
			get
			{
				return data;
			}
		}

		public void Execute()
		{
			foreach( object o in deleteObjects )
			{
				if (o is User)
				{
					Data.Remove (o as User);
				}

				
				if (o is FunctionRightGroup)
				{
					Data.Remove (o as FunctionRightGroup);
				}
				if (o is DataAccessGroup)
				{
					// The parent is looked up before Remove runs, while the group is still part of
					// the data.
					oldParents[o as DataAccessGroup] = Data.FindParent (o as DataAccessGroup);
					Data.Remove (o as DataAccessGroup);
				}	
			}
		}
	
		public bool Executed
		{
			get
			{
				return true;
			}
		}
		
		public Object UpdateDataObject
		{
			get
			{
				// Returns the first deleted object, so the list needs at least one entry.
				return deleteObjects[0];
			}
		}
		public bool CanUndo {
			get {
				if( deleteObjects.Count > 0 )
				{
					return true;
				}else
				{
					return false;
				}
			}
		}
	
		/// <summary>
		/// Re-adds in the original order; a data access group goes back under its old parent.
		/// </summary>
		public void Undo()
		{
			foreach( object o in deleteObjects )
			{
				if (o is User)
				{
					Data.Add (o as User);
				}

				
				if (o is FunctionRightGroup)
				{
					Data.Add (o as FunctionRightGroup);
				}
				if (o is DataAccessGroup)
				{					
					Data.Add (o as DataAccessGroup, oldParents[o as DataAccessGroup]);
				}	
			}

		}
	}
	

}
