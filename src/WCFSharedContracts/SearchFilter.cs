using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A search filter by information types and by file extensions.
    /// </summary>
    [DataContract]
    public class SearchFilter
    {
        private readonly InfoTypesMap map;

        /// <summary>
        /// Creates a filter of the types and of the extensions, written "EXT1,EXT2," (may be null).
        /// </summary>
        public SearchFilter(InformationTypesSpecification types, string fileExtensionFilters, InfoTypesMap map)
        {
            this.TypesToFilter = types;
            this.FileExtensionFilters = fileExtensionFilters;
            this.map = map;
        }

        /// <summary>
        /// Creates a filter of the types only.
        /// </summary>
        public SearchFilter(InformationTypesSpecification types, InfoTypesMap map)
            : this(types, null, map)
        {
        }

        /// <summary>
        /// The information types filtered.
        /// </summary>
        [DataMember]
        public InformationTypesSpecification TypesToFilter { get; set; }

        /// <summary>
        /// Upper-case extensions without dots, each followed by a comma; null or empty for none.
        /// </summary>
        [DataMember]
        public string FileExtensionFilters { get; private set; }

        /// <summary>
        /// A separate filter with a copy of the types, so changing one leaves the other as it is.
        /// </summary>
        public SearchFilter Copy()
        {
            return new SearchFilter(this.TypesToFilter == null ? null : this.TypesToFilter.Copy(), this.FileExtensionFilters, this.map);
        }
    }
}
