namespace UserAdministrator2
{
    /// <summary>
    /// An undoable change of the data, run through UserAdministratorModel.ExecuteCommand.
    /// </summary>
    interface ICommandInterface
    {
        void Execute();

        /// <summary>
        /// True when Execute changed something, so the command goes onto the undo stack.
        /// </summary>
        bool Executed { get; }

        /// <summary>
        /// The object whose update event is raised after Execute and Undo; null raises none.
        /// </summary>
        object UpdateDataObject { get; }

        bool CanUndo { get; }

        void Undo();
    }
}
