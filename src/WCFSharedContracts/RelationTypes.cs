namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// Kinds of relation: membership of a topic, or a detail (e-mail address, address, phone
    /// number) belonging to a person or organisation.
    /// </summary>
    public enum RelationTypes
    {
        Unknown,
        MemberOfTopic,
        BelongsTo
    }
}
