namespace DorneRix.Akin.SearchMatch
{
    /// <summary>
    ///   The relevance scoring a search uses, one of the built-in kinds.
    /// </summary>
    public class AkinFuzzyRelevanceType
    {
        /// <summary>
        ///   Creates the relevance type of the built-in kind.
        /// </summary>
        public AkinFuzzyRelevanceType(FuzzyRelevanceTypesBuiltIn builtIn)
        {
            BuiltIn = builtIn;
        }

        /// <summary>
        ///   The built-in kind of scoring.
        /// </summary>
        public FuzzyRelevanceTypesBuiltIn BuiltIn { get; private set; }
    }
}
