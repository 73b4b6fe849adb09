/*
 * Undoable command that sets a user's data access group membership and remembers the previous
 * membership for undo. It reports the selected object given at construction as the changed object.
 */
namespace UserAdministrator2
{
    class SetDataAccessGroupCommand : ICommandInterface
    {
        private UserAdministratorModel model;
        private User user;
        private DataAccessGroup dataAccessGroup;
        private DataAccessGroup oldDataAccessGroup;
        private bool executed;
        private IUserAdministratorDataObject selectedDataObject;


        public SetDataAccessGroupCommand(UserAdministratorModel model, User user, DataAccessGroup dataAccessGroup, IUserAdministratorDataObject selectedDataObject)
        {
            this.model = model;
            this.user = user;
            this.dataAccessGroup = dataAccessGroup;
            this.selectedDataObject = selectedDataObject;
        }

        /// <summary>
        /// The old group is captured when Execute runs, not at construction, so undo returns to the
        /// state just before this run, which may be null.
        /// </summary>
        public void Execute()
        {
            oldDataAccessGroup = user.DataAccessGroupMember;
            user.DataAccessGroupMember = dataAccessGroup;
            executed = true;
        }

        public bool Executed
        {
            get
            {
                return executed;
            }
        }

        /// <summary>
        /// Reports the object that was selected when the command was built, not the user.
        /// </summary>
        public object UpdateDataObject
        {
            get
            {
                return selectedDataObject;
            }
        }

        public bool CanUndo
        {
            get { return true; }
        }

        public void Undo()
        {
            user.DataAccessGroupMember = oldDataAccessGroup;
        }
    }
}
