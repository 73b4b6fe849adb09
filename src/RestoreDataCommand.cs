/*
 * Undoable command that replaces the model's data with the contents of a data file, and puts the
 * previous data object back on undo.
 */
using System;

namespace UserAdministrator2
{
    class RestoreDataCommand : ICommandInterface
    {
        private UserAdministratorData oldData;
        private UserAdministratorModel model;
        private String dataFileName;

        public RestoreDataCommand(UserAdministratorModel model, String filename)
        {
            this.model = model;
            this.dataFileName = filename;
        }

        /// <summary>
        /// oldData is set only after LoadFile returns, so if loading throws, the model keeps its
        /// data and Executed stays false.
        /// </summary>
        public void Execute()
        {
            UserAdministratorData previousData = model.Data;
            model.Data = new DataLoader(model).LoadFile(dataFileName);
            oldData = previousData;
        }

        public bool Executed
        {
            get
            {
                return oldData != null;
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

        /// <summary>
        /// Restores the previous data object itself and discards the loaded one.
        /// </summary>
        public void Undo()
        {
            model.Data = oldData;
        }
    }
}
