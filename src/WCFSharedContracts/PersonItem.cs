using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A person (a contact); e-mail addresses, addresses and phone numbers belong to it.
    /// </summary>
    [DataContract]
    public class PersonItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty person with no relations.
        /// </summary>
        public PersonItem()
        {
            this.ObjectType = InfoObjectTypes.Person;
        }
    }
}
