using System.Collections.Generic;
using System.Runtime.Serialization;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// The object store of one database as written to its file: objects, relations, the recent
    /// objects, the content-index documents that no longer resolve, and the last ids handed out.
    /// </summary>
    [DataContract]
    internal class ObjectStore
    {
        [DataMember]
        public List<InfoObjectAkin> Objects { get; set; }

        [DataMember]
        public List<Relation> Relations { get; set; }

        [DataMember]
        public List<uint> RecentObjectIds { get; set; }

        [DataMember]
        public List<uint> DeletedContentDocIds { get; set; }

        [DataMember]
        public uint LastObjectId { get; set; }

        [DataMember]
        public uint LastRelationId { get; set; }
    }
}
