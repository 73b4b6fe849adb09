/*
 * Undoable command that grants a user read-only access to one data access group. It calls the
 * user's own add and remove methods and leaves the shared data untouched.
 */
namespace UserAdministrator2
{
    class AddReadOnlyDataAccessGroupCommand : ICommandInterface
    {
        private User user;
        private DataAccessGroup readOnlyDataAccessGroup;

        public AddReadOnlyDataAccessGroupCommand(User user, DataAccessGroup readOnlyDataAccessGroup)
        {
            this.user = user;
            this.readOnlyDataAccessGroup = readOnlyDataAccessGroup;
        }

        public void Execute()
        {
            user.AddReadOnlyDataAccessGroup(readOnlyDataAccessGroup);
        }

        /// <summary>
        /// Always true, so it does not show whether the group was already in the user's read-only
        /// list.
        /// </summary>
        public bool Executed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports the user, not the group, as the changed object.
        /// </summary>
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

        public void Undo()
        {
            user.RemoveReadOnlyDataAccessGroup(readOnlyDataAccessGroup);
        }
    }
}
