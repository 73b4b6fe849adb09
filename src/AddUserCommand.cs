/*
 * Undoable command that adds one user object to the administrator data and removes the same object
 * on undo.
 */
using System.Collections.Generic;

namespace UserAdministrator2
{
    class AddUserCommand : ICommandInterface
    {
        private UserAdministratorData data;
        private User user;

        public AddUserCommand(UserAdministratorData data, User user)
        {
            this.user = user;
            this.data = data;
        }

        public void Execute()
        {
            data.Add(user);
        }

        /// <summary>
        /// Always true, whatever the outcome of the add.
        /// </summary>
        public bool Executed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports the added user as the changed object.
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
            data.Remove(user);
        }
    }
}
