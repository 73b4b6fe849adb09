namespace UserAdministrator2
{
    /// <summary>
    /// The view that the main window shows for the selected object.
    /// </summary>
    interface IDataView
    {
        /// <summary>
        /// The title shown above the view.
        /// </summary>
        string ViewName { get; }

        void SetInitialFocus();

        /// <summary>
        /// Asked before another object is shown; false keeps the current one.
        /// </summary>
        bool CleanupView();
    }
}
