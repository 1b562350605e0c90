using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A task of the mail client.
    /// </summary>
    [DataContract]
    public class TaskItem : InfoObjectAkin
    {
        /// <summary>
        /// Creates an empty task with no relations.
        /// </summary>
        public TaskItem()
        {
            this.ObjectType = InfoObjectTypes.Task;
        }
    }
}
