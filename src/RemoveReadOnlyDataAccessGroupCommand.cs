/*
 * Undoable command that removes one read-only data access group from a user. It records whether
 * anything was actually removed, so that undo restores only a real change.
 */
using System;

namespace UserAdministrator2
{
    class RemoveReadOnlyDataAccessGroupCommand : ICommandInterface
    {
        private User user;
        private DataAccessGroup readOnlyDataAccessGroup;
        private bool removed;

        public RemoveReadOnlyDataAccessGroupCommand(User user, DataAccessGroup readOnlyDataAccessGroup)
        {
            this.user = user;
            this.readOnlyDataAccessGroup = readOnlyDataAccessGroup;
            removed = false;
        }

        /// <summary>
        /// The removal and the flag happen only when the group is in the user's read-only list;
        /// otherwise Execute leaves everything unchanged.
        /// </summary>
        public void Execute()
        {
            if (user.ReadOnlyDataAccessGroups.Contains(readOnlyDataAccessGroup))
            {
                user.RemoveReadOnlyDataAccessGroup(readOnlyDataAccessGroup);
                removed = true;
            }
        }

        /// <summary>
        /// Always true, even when nothing was removed; Undo checks the removed flag instead.
        /// </summary>
        public bool Executed
        {
            get
            {
                return true;
            }
        }

        public object UpdateDataObject
        {
            get
            {
                return user;
            }
        }
        public bool CanUndo
        {
            get { return true; }
        }

        /// <summary>
        /// Skips re-adding when Execute found nothing to remove, so undo never grants access the
        /// user did not have.
        /// </summary>
        public void Undo()
        {
            if (removed)
            {
                user.AddReadOnlyDataAccessGroup(readOnlyDataAccessGroup);
            }
        }
    }
}
