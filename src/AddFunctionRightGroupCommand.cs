/*
 * Undoable command that registers a function right group in the administrator data on execute, and
 * unregisters the same group object on undo.
 */
using System.Collections.Generic;

namespace UserAdministrator2
{
    class AddFunctionRightGroupCommand : ICommandInterface
    {
        private UserAdministratorData data;
        private FunctionRightGroup group;

        public AddFunctionRightGroupCommand(UserAdministratorData data, FunctionRightGroup group)
        {
            this.data = data;
            this.group = group;
        }

        public void Execute()
        {
            data.Add(group);
        }

        /// <summary>
        /// Always true; the command does not check whether the add succeeded.
        /// </summary>
        public bool Executed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports the group itself as the changed object.
        /// </summary>
        public object UpdateDataObject
        {
            get
            {
                return group;
            }
        }
        public bool CanUndo
        {
            get { return true; }
        }

        public void Undo()
        {
            data.Remove(group);
        }
    }
}
