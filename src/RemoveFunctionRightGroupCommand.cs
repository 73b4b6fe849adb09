/*
 * Undoable command that takes one function right group away from a user and gives it back on undo.
 * Executed is always true, and the user is reported as the changed object.
 */
namespace UserAdministrator2
{
    class RemoveFunctionRightGroupCommand : ICommandInterface
    {
        private UserAdministratorModel model;
        private User user;
        private FunctionRightGroup group;

        public RemoveFunctionRightGroupCommand(UserAdministratorModel model, User user, FunctionRightGroup group)
        {
            this.model = model;
            this.user = user;
            this.group = group;
        }

        public void Execute()
        {
            user.RemoveFunctionGroup(group);
        }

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
        /// Re-adds the same group object that Execute removed.
        /// </summary>
        public void Undo()
        {
            user.AddFunctionGroup(group);
        }
    }
}
