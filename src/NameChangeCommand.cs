/*
 * Renames one named data object as an undoable command. Execute stores the current name before
 * setting the new one, and Undo restores that stored name, so Undo must come after Execute.
 */
using System;

namespace UserAdministrator2
{
    class NameChangeCommand : ICommandInterface
    {
        private IUserAdministratorDataObject dataObject;
        private String newName;
        private String oldName;

        public NameChangeCommand(IUserAdministratorDataObject dataObject, String newName)
        {
            this.dataObject = dataObject;
            this.newName = newName;
        }

        public void Execute()
        {
            oldName = dataObject.Name;
            dataObject.Name = newName;
        }

        public bool Executed
        {
            get
            {
                // Always true, even when the new name equals the old one, so every run goes onto
                // the undo stack.
                return true;
            }
        }

        public object UpdateDataObject
        {
            get
            {
                return dataObject;
            }
        }

        public bool CanUndo
        {
            get { return true; }
        }

        public void Undo()
        {
            dataObject.Name = oldName;
        }
    }
}
