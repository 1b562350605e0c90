using System.Collections.Generic;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    /// <summary>
    ///   The parts of a typed search text, as SearchFilterParsing reads them.
    /// </summary>
    public class SearchFilterRelevanceParsed
    {
        /// <summary>
        ///   The text to search for, without the filter and relevance parts.
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        ///   Types and extensions typed to leave out; null when none.
        /// </summary>
        public SearchFilter ExcludeFilter { get; set; }

        /// <summary>
        ///   Types and extensions typed to keep; null when none.
        /// </summary>
        public SearchFilter IncludeFilter { get; set; }

        /// <summary>
        ///   Keyword tags asked for, upper case; empty when none.
        /// </summary>
        public List<string> RelevantKeyWords { get; set; }

        /// <summary>
        ///   "From" (received from) or "To" (sent to); null when not typed.
        /// </summary>
        public string EmailReceivedOrSentSpecifier { get; set; }
    }
}
