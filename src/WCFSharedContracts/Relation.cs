using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A relation from a source object to a target object: membership of a topic (the member is
    /// the source, the topic the target) or a detail belonging to a person or organisation.
    /// </summary>
    [DataContract]
    [KnownType(typeof(RelationMemberOfTopic))]
    public class Relation
    {
        /// <summary>
        /// Creates a relation between the two objects, by their ids (0 for an object not stored yet).
        /// </summary>
        public Relation(uint relationId, RelationTypes relationType, InfoObjectAkin source, InfoObjectAkin target)
        {
            this.RelationId = relationId;
            this.RelationType = relationType;
            this.SourceObjectId = source == null ? 0 : source.InfoObjectId;
            this.TargetObjectId = target == null ? 0 : target.InfoObjectId;
        }

        /// <summary>
        /// The relation's id (0 until stored).
        /// </summary>
        [DataMember]
        public uint RelationId { get; set; }

        /// <summary>
        /// The kind of relation.
        /// </summary>
        [DataMember]
        public RelationTypes RelationType { get; set; }

        /// <summary>
        /// Id of the member or detail.
        /// </summary>
        [DataMember]
        public uint SourceObjectId { get; set; }

        /// <summary>
        /// Id of the topic, person or organisation; 0 for the relation of a root topic.
        /// </summary>
        [DataMember]
        public uint TargetObjectId { get; set; }

        /// <summary>
        /// Topic names from the root down to the source object, '\'-separated.
        /// </summary>
        [DataMember]
        public string ContextPath { get; set; }

        /// <summary>
        /// Id of the relation that places the target topic (0 under a root or for a root topic).
        /// </summary>
        [DataMember]
        public uint ParentContextRelationId { get; set; }

        /// <summary>
        /// True when the membership is a link made beside the object's own place.
        /// </summary>
        [DataMember]
        public bool IsLinked { get; set; }

        /// <summary>
        /// A copy of the relation.
        /// </summary>
        internal Relation Copy()
        {
            return (Relation)this.MemberwiseClone();
        }
    }
}
