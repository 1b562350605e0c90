using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// An e-mail address belonging to a person or organisation.
    /// </summary>
    [DataContract]
    public class EmailAddressItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty e-mail address with no relations.
        /// </summary>
        public EmailAddressItem()
        {
            this.ObjectType = InfoObjectTypes.EmailAddress;
        }
    }
}
