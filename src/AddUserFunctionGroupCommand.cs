/*
 * Undoable command that makes a user a member of a function right group. It turns itself into a
 * no-op when the user already belongs to that group.
 */
using System;

namespace UserAdministrator2
{
    class AddUserFunctionGroupCommand : ICommandInterface
    {
        private UserAdministratorData data;
        private User user;
        private FunctionRightGroup group;
        
        public AddUserFunctionGroupCommand(UserAdministratorData data, User user, FunctionRightGroup group)
        {
            this.data = data;
            this.user = user;
            this.group = group;
        }

        private UserAdministratorData Data
        {
            get
            {
                return data;
            }
        }
        
        /// <summary>
        /// When the user already holds the group, the field is cleared so that Executed reads false
        /// and Undo does nothing. Without this, undo would remove a membership that existed before
        /// the command ran.
        /// </summary>
        public void Execute()
        {
            if (user.FunctionGroupMember.Contains(group))
            {
                group = null;
                return;
            }
            user.AddFunctionGroup(group);
        }

        /// <summary>
        /// Also true before Execute is called, because the group field is cleared only on the
        /// duplicate path.
        /// </summary>
        public bool Executed
        {
            get
            {
                return group != null;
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
            if (group != null)
            {
                user.RemoveFunctionGroup(group);
            }
        }
    }
}
