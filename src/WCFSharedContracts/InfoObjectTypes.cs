namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// What an InfoObjectAkin is: a topic, or one kind of item.
    /// </summary>
    public enum InfoObjectTypes
    {
        None,
        Topic,
        File,
        WebFavorite,
        Email,
        Person,
        Organization,
        EmailAddress,
        Address,
        PhoneNumber,
        Task,
        Note,
        CalendarEvent
    }
}
