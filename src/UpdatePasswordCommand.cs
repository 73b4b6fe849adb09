/*
 * Undoable command that replaces a user's password and restores the previous one on undo.
 */
using System;

namespace UserAdministrator2
{
    class UpdatePasswordCommand : ICommandInterface
    {
        private User user;
        private String newPassword;
        private String oldPassword;

        public UpdatePasswordCommand(User user, String password)
        {
            this.user = user;
            this.newPassword = password;
        }

        /// <summary>
        /// The old password is read when Execute runs, so undo returns to the value just before
        /// this run.
        /// </summary>
        public void Execute()
        {
            oldPassword = user.Password;
            user.Password = newPassword;
        }

        /// <summary>
        /// Derived from the captured old password, so it reads false before Execute, and also after
        /// Execute when the previous password was null.
        /// </summary>
        public bool Executed
        {
            get
            {
                return oldPassword != null;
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

        public void Undo()
        {
            user.Password = oldPassword;
        }
    }
}
