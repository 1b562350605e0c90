using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    /// <summary>
    ///   A pair of values to compare: the StartOrPreviousValue of Source with that of Target.
    /// </summary>
    public class CompareReferenceSetAttributeValueString
    {
        /// <summary>
        ///   Creates an empty pair; with ignoreCase the comparison does not tell upper and lower case apart.
        /// </summary>
        public CompareReferenceSetAttributeValueString(bool ignoreCase)
        {
            IgnoreCase = ignoreCase;
        }

        internal bool IgnoreCase { get; private set; }

        /// <summary>
        ///   The value compared from (the search text).
        /// </summary>
        public InfoValueString Source { get; set; }

        /// <summary>
        ///   The value compared with.
        /// </summary>
        public InfoValueString Target { get; set; }
    }
}
