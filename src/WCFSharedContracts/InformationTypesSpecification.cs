using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A set of information types (person, e-mail, item, ...) out of the types of an InfoTypesMap;
    /// types are told apart by name.
    /// </summary>
    [DataContract]
    public class InformationTypesSpecification
    {
        private readonly InfoTypesMap map;

        [DataMember]
        private List<string> typeNames = new List<string>();

        /// <summary>
        /// Creates an empty set over the types of the map.
        /// </summary>
        public InformationTypesSpecification(InfoTypesMap map)
        {
            this.map = map;
        }

        /// <summary>
        /// True when no type is set.
        /// </summary>
        public bool IsNone
        {
            get { return this.typeNames.Count == 0; }
        }

        /// <summary>
        /// Adds the type to the set.
        /// </summary>
        public void SetType(InformationType type)
        {
            if (!this.typeNames.Contains(type.Name))
            {
                this.typeNames.Add(type.Name);
            }
        }

        /// <summary>
        /// Sets every type of the map except the ones given.
        /// </summary>
        public void SetAllTypesToTrueExcept(List<InformationType> except)
        {
            this.typeNames = this.map.Types.Select(t => t.Name).Where(name => !except.Any(e => e.Name == name)).ToList();
        }

        /// <summary>
        /// True when the two sets have a type in common.
        /// </summary>
        public bool ContainsAnyTypes(InformationTypesSpecification other)
        {
            return this.typeNames.Intersect(other.typeNames).Any();
        }

        /// <summary>
        /// True when at least one type is set.
        /// </summary>
        public bool HasTypes()
        {
            return this.typeNames.Count > 0;
        }

        /// <summary>
        /// True when the type is in the set.
        /// </summary>
        public bool GetIsType(InformationType type)
        {
            return this.typeNames.Contains(type.Name);
        }

        /// <summary>
        /// A separate set with the same types over the same map.
        /// </summary>
        internal InformationTypesSpecification Copy()
        {
            InformationTypesSpecification copy = new InformationTypesSpecification(this.map);
            copy.typeNames = new List<string>(this.typeNames);
            return copy;
        }
    }
}
