using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// Membership of an object (item or sub-topic) in a topic, at a context path.
    /// </summary>
    [DataContract]
    public class RelationMemberOfTopic : Relation
    {
        /// <summary>
        /// Creates the membership of member in topic at contextPath; parentContextRelationId is the
        /// relation that places the topic itself.
        /// </summary>
        public RelationMemberOfTopic(uint relationId, RelationTypes type, InfoObjectAkin member, InfoObjectAkin topic, string contextPath, bool isLinked, bool memberIsTopic, uint parentContextRelationId = 0)
            : base(relationId, type, member, topic)
        {
            this.ContextPath = contextPath;
            this.IsLinked = isLinked;
            this.MemberIsTopic = memberIsTopic;
            this.ParentContextRelationId = parentContextRelationId;
        }

        /// <summary>
        /// True when the member is itself a topic (a sub-topic).
        /// </summary>
        [DataMember]
        public bool MemberIsTopic { get; set; }
    }
}
