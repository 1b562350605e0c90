using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A calendar event of the mail client.
    /// </summary>
    [DataContract]
    public class EventItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty event with no relations.
        /// </summary>
        public EventItem()
        {
            this.ObjectType = InfoObjectTypes.CalendarEvent;
        }
    }
}
