/*
 * Undoable command that inserts a new data access group under a given parent in the shared
 * administrator data, and takes that group out again on undo.
 */
using System.Collections.Generic;

namespace UserAdministrator2
{
    class AddDataAccessGroupCommand : ICommandInterface
    {
        private UserAdministratorData data;
        private DataAccessGroup newDataAccessGroup;
        private DataAccessGroup parent;

        public AddDataAccessGroupCommand(UserAdministratorData data, DataAccessGroup newDataAccessGroup, DataAccessGroup parent)
        {
            this.data = data;
            this.newDataAccessGroup = newDataAccessGroup;
            this.parent = parent;
        }

        public UserAdministratorData Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Passes both the group and the parent to the data object, which decides where the group
        /// goes. The command keeps no record of the result.
        /// </summary>
        public void Execute()
        {
            data.Add(newDataAccessGroup, parent);
        }

        /// <summary>
        /// Always true, whether or not the insert changed anything.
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
                return newDataAccessGroup;
            }
        }
        public bool CanUndo
        {
            get { return true; }
        }

        /// <summary>
        /// Removes the group through the data object without naming the parent, so it relies on the
        /// data object finding the group wherever it sits.
        /// </summary>
        public void Undo()
        {
            data.Remove(newDataAccessGroup);
        }
    }
}
