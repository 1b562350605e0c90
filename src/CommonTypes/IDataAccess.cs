using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    public interface IDataAccess
    {
        ICollection<SearchResultGeneric> SearchTopicsAndItems(string searchText, bool keywordSearch, SearchFilter exclude, SearchFilter include, bool b5, bool searchTopics, bool b7, AkinFuzzyRelevanceType relevance = null);
    }
}
