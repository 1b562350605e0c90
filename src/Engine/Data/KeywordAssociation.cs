using System.Runtime.Serialization;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// Keyword tags of one object as written to the keywords file, with what identifies the object
    /// again after its id has changed: its file path or mail entry id, its value and its type.
    /// </summary>
    [DataContract]
    internal class KeywordAssociation
    {
        [DataMember]
        public uint ObjectId { get; set; }

        [DataMember]
        public string ObjectKey { get; set; }

        [DataMember]
        public string ObjectValue { get; set; }

        [DataMember]
        public InfoObjectTypes ObjectType { get; set; }

        [DataMember]
        public string KeyWords { get; set; }
    }
}
