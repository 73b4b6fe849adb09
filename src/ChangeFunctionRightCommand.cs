/*
 * Undoable command that sets a chosen set of named rights in one function right group to the same
 * state, and restores each right's earlier value on undo. SaveRight must be called for every
 * affected right before Execute, because Execute touches only the recorded rights.
 */
using System;
using System.Collections.Generic;

namespace UserAdministrator2
{
    class ChangeFunctionRightCommand : ICommandInterface
    {
        private FunctionRightGroup rightGroup;
        private bool newState;
        /// <summary>
        /// Maps each right name to its value before the change. Its keys also decide which rights
        /// Execute sets.
        /// </summary>
        private Dictionary<String, bool> previousState = new Dictionary<string, bool>();

        public ChangeFunctionRightCommand(FunctionRightGroup rightGroup, bool newState)
        {
            this.rightGroup = rightGroup;
            this.newState = newState;
        }

        /// <summary>
        /// Records the right's current value. A second call with the same name throws from
        /// Dictionary.Add.
        /// </summary>
        public void SaveRight(String right)
        {
            previousState.Add(right, rightGroup.HasRight(right));
        }

        /// <summary>
        /// Example: with Edit saved as false, View saved as true and newState true, both rights end
        /// up true. Undo then sets Edit back to false and View back to true. With no saved rights,
        /// nothing changes.
        /// </summary>
        public void Execute()
        {
            foreach (KeyValuePair<string,bool> right in previousState)
            {
                rightGroup.SetRight(right.Key, newState);
            }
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
                return null;
            }
        }
        public bool CanUndo
        {
            get { return true; }
        }


        public void Undo()
        {
            foreach (KeyValuePair<string, bool> right in previousState)
            {
                rightGroup.SetRight(right.Key, right.Value);
            }
        }
    }
}
