using System.Collections.Generic;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    public interface IDataAccess
    {
        ICollection<SearchResultGeneric> SearchTopicsAndItems(string searchText, bool keywordSearch, SearchFilter exclude, SearchFilter include, bool b5, bool searchTopics, bool b7, AkinFuzzyRelevanceType relevance = null);
    }
}
