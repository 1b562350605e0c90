using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// An organisation; e-mail addresses, addresses and phone numbers belong to it.
    /// </summary>
    [DataContract]
    public class OrganizationItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty organisation with no relations.
        /// </summary>
        public OrganizationItem()
        {
            this.ObjectType = InfoObjectTypes.Organization;
        }
    }
}
