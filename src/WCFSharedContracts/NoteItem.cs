using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A note of the mail client.
    /// </summary>
    [DataContract]
    public class NoteItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty note with no relations.
        /// </summary>
        public NoteItem()
        {
            this.ObjectType = InfoObjectTypes.Note;
        }
    }
}
