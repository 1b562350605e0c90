namespace DorneRix.Akin.SearchMatch
{
    public enum FuzzyRelevanceTypesBuiltIn
    {
        Experimental2
    }
}
