using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// An e-mail item; its value carries the "[&lt;spec&gt;:" sender and receiver markers.
    /// </summary>
    [DataContract]
    public class EmailItemAkin : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty e-mail item with no relations.
        /// </summary>
        public EmailItemAkin()
        {
            this.ObjectType = InfoObjectTypes.Email;
            this.IsEmail = true;
        }
    }
}
