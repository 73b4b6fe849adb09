namespace UserAdministrator2
{
    /// <summary>
    /// A named object of the rights file: a user, a function right group or a data access group.
    /// </summary>
    interface IUserAdministratorDataObject
    {
        string Name { get; set; }
    }
}
