/*
 * Undoable command that moves a data access group under a new parent in the model's current data.
 * It remembers the old parent so that undo can move the group back. Execute refuses to move a
 * group into itself or any of its descendants, and the moved flag reports whether the move
 * happened.
 */
using System.Collections.Generic;

namespace UserAdministrator2
{
    class ChangeParentCommand : ICommandInterface
    {
        private DataAccessGroup dataAccessGroup;
        private DataAccessGroup newParent;
        private DataAccessGroup oldParent;
        private bool moved;
        private UserAdministratorModel model;
    
        public ChangeParentCommand(UserAdministratorModel model, DataAccessGroup dataAccessGroup, DataAccessGroup newParent)
        {
            this.model = model;
            this.dataAccessGroup = dataAccessGroup;
            this.newParent = newParent;
        }

        /// <summary>
        /// Read through the model on every access, so the command works on whatever data the model
        /// holds at that moment.
        /// </summary>
        public UserAdministratorData Data
        {
            get
            {
                return model.Data;
            }
        }

        /// <summary>
        /// Depth-first search of the subtree rooted at parent. Returns true when group is that root
        /// or any of its descendants.
        /// </summary>
        private bool IsInPath(DataAccessGroup parent, DataAccessGroup group)
        {
            if (parent == group)
            { return true; }
            foreach (DataAccessGroup child in parent.Children)
            {
                if (IsInPath(child, group))
                { return true;}
            }
            return false;
        }
        /// <summary>
        /// Moving a group below itself would cut the subtree out of the tree and form a cycle, so
        /// the move is skipped and moved stays false.
        /// </summary>
        public void Execute()
        {
            if (IsInPath(dataAccessGroup, newParent))
            {
                return;
            }
            // The old parent has to be captured before removal, while the group is still attached
            // to it.
            oldParent = Data.FindParent(dataAccessGroup);
            RemoveFromParent(dataAccessGroup, oldParent);
            AddToParent(dataAccessGroup, newParent);
            moved = true;
        }

        public bool Executed
        {
            get { 
                return moved;
            }
        }

        private void AddToParent(DataAccessGroup dataAccessGroup, DataAccessGroup newParent)
        {
            Data.Add(dataAccessGroup, newParent);
        }

        /// <summary>
        /// With a parent, removal goes through DataAccessGroup.Remove, which also strips the group
        /// from every descendant of that parent. Without a parent, the group is removed through the
        /// data object instead.
        /// </summary>
        private void RemoveFromParent(DataAccessGroup dataAccessGroup, DataAccessGroup newParent)
        {
            if (newParent != null)
            {
                newParent.Remove(dataAccessGroup);
            }
            else
            {
                Data.Remove(dataAccessGroup);
            }
        }

        public object UpdateDataObject
        {
            get
            {
                return dataAccessGroup;
            }
        }
        public bool CanUndo
        {
            get { return true; }
        }

        /// <summary>
        /// Reverses Execute in mirror order: detach the group from the new parent, then reattach it
        /// under the parent captured by Execute.
        /// </summary>
        public void Undo()
        {
            RemoveFromParent(dataAccessGroup, newParent);
            AddToParent(dataAccessGroup, oldParent);
        }
    }
}
