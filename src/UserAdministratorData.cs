/*
 * In-memory store of users, function right groups and a tree of data access groups. The tree's
 * roots are kept in a list and each group holds its own children. A modification status records
 * whether the data was changed or restored since the last reset. Lookups by name scan the lists
 * linearly, and parent and containment checks search the tree recursively.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace UserAdministrator2
{
   class UserAdministratorData
   {
      /// <summary>
      /// Modified is true for both eModified and eDataRestored; the two differ only in which store
      /// prompt is shown.
      /// </summary>
      public enum ModificationStatusType
      {
         eUnmodified,
         eModified, 
         eDataRestored
      };

      protected List<User> users = new List<User>();
      protected List<FunctionRightGroup> functionRightGroups = new List<FunctionRightGroup>();
      protected List<DataAccessGroup> dataAccessGroups = new List<DataAccessGroup>();

      public UserAdministratorData()
      {
         this.modificationStatus = ModificationStatusType.eUnmodified;
      }

      ModificationStatusType modificationStatus;

      public bool Modified
      {
         get
         {
            return this.modificationStatus != ModificationStatusType.eUnmodified;
         }
      }

      public ModificationStatusType ModificationStatus
      {
         get
         {
            return this.modificationStatus;
         }
      }

      public ReadOnlyCollection<User> Users
      {
         get
         {
            return this.users.AsReadOnly();
         }
      }

      public ReadOnlyCollection<FunctionRightGroup> FunctionRightGroups
      {
         get
         {
            return this.functionRightGroups.AsReadOnly();
         }
      }

      public ReadOnlyCollection<DataAccessGroup> DataAccessGroups
      {
         get
         {
            return this.dataAccessGroups.AsReadOnly();
         }
         set
         {
            // Copies the given groups into a new list of roots, so the caller's collection is not
            // shared.
            this.dataAccessGroups = new List<DataAccessGroup>(value);
         }
      }

      public void ClearUsers()
      {
         this.users.Clear();
      }

      public void Add(User user)
      {
         this.users.Add(user);
      }

      public void Remove(User user)
      {
         this.users.Remove(user);
      }

      public void ClearFunctionRights()
      {
      }
     
      public void Add(FunctionRightGroup functionRightGroup)
      {
         this.functionRightGroups.Add(functionRightGroup);
      }

      public void Remove(FunctionRightGroup functionRightGroup)
      {
         this.functionRightGroups.Remove(functionRightGroup);
      }

      public void Add(DataAccessGroup newDataAccessGroup, DataAccessGroup parent)
      {
         // With a parent the group becomes that parent's child; without one it becomes a new root.
         if (parent != null)
         {
            parent.Add(newDataAccessGroup);
         }
         else
         {
            dataAccessGroups.Add(newDataAccessGroup);
         }
      }

      public void Remove(DataAccessGroup dataAccessGroupToRemove)
      {
         // A group with no parent is removed from the roots; removing a group that is not there
         // has no effect.
         DataAccessGroup parent = FindParent(dataAccessGroupToRemove);
         if (parent != null)
         {
            parent.Remove(dataAccessGroupToRemove);
         }
         else
         {
            dataAccessGroups.Remove(dataAccessGroupToRemove);
         }
      }

      public User UserByName(string name)
      {
         // Returns the first user with an exactly equal name (case-sensitive), or null.
         foreach (User user in this.Users)
         {
            if (user.Name == name)
            {
               return user;
            }
         }

         return null;
      }

      public FunctionRightGroup FunctionRightGroupByName(string name)
      {
         foreach (FunctionRightGroup functionRight in this.FunctionRightGroups)
         {
            if (functionRight.Name == name)
            {
               return functionRight;
            }
         }

         return null;
      }
     
      public DataAccessGroup DataAccessGroupByName(string name)
      { 
         // Each root's subtree is searched through FindByName; the first root that yields a match
         // wins.
         foreach (DataAccessGroup dataAccessGroup in this.DataAccessGroups)
         {
            DataAccessGroup result = dataAccessGroup.FindByName(name);
            if (result != null)
            {
               return result;
            }
         }
         return null;
      }
  
      public DataAccessGroup FindParent(DataAccessGroup dataAccessGroup)
      {
         return FindParent(dataAccessGroup, this.DataAccessGroups);
      }

      /// <summary>
      /// Depth-first: a parent's direct children are checked before its subtree is searched. A root
      /// group, or a group not in the tree, gives null.
      /// </summary>
      private DataAccessGroup FindParent(DataAccessGroup dataAccessGroup, ReadOnlyCollection<DataAccessGroup> dataAccessGroups)
      {
         foreach (DataAccessGroup parent in dataAccessGroups)
         {
            if (parent.Children.Contains(dataAccessGroup))
            {
               return parent;
            }
            DataAccessGroup result = FindParent(dataAccessGroup, parent.Children);
            if (result != null)
            {
               return result;
            }
         }
         return null;
      }

      public void SetModified()
      {
         this.modificationStatus = ModificationStatusType.eModified;
      }

      public void SetRestored()
      {
         // Marks the data as restored, which keeps Modified true but makes the exit prompt use the
         // restored-data text.
         this.modificationStatus = ModificationStatusType.eDataRestored;
      }

      public void ResetModified()
      {
         this.modificationStatus = ModificationStatusType.eUnmodified;
      }

      internal bool ContainsDataAccessGroup(DataAccessGroup readOnlyAccessGroup)
      {
         // True if the group is any root or lies anywhere below one.
         foreach (DataAccessGroup dataAccessGroup in DataAccessGroups)
         {
            if (ContainsDataAccessGroup(readOnlyAccessGroup, dataAccessGroup))
            {
               return true;
            }
         }
         return false;
      }

      internal bool ContainsDataAccessGroup(DataAccessGroup readOnlyAccessGroup, DataAccessGroup parentGroup)
      {
         // Compares parentGroup itself, then searches its children recursively through the whole
         // subtree.
         if (parentGroup == readOnlyAccessGroup)
         {
            return true;
         }
         foreach (DataAccessGroup accessGroup in parentGroup.Children)
         {
            if (ContainsDataAccessGroup(readOnlyAccessGroup, accessGroup))
            {
               return true;
            }
         }
         return false;
      }
   }
}
