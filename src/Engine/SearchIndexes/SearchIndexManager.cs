using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public static class SearchIndexManager
    {
        public static FuzzyContentIndex ContentIndex { get { throw new NotImplementedException(); } }

        public static SimilarValuesIndex EmailSenderReceiverSearchIndex { get { throw new NotImplementedException(); } }

        public static PersonNamePartSearchResultInfo FindSimilarPersonNames(string text, List<ClusterItemPersonNameEvaluation> fullOrFirstNames, List<ClusterItemPersonNameEvaluation> namePartsOrLastNames)
        {
            throw new NotImplementedException();
        }

        public static IEnumerable<ClusterItemPersonNameEvaluation> GetPersonNameSuggestionsFromSimilarNamePartsFound(List<ClusterItemPersonNameEvaluation> a, List<ClusterItemPersonNameEvaluation> b)
        {
            throw new NotImplementedException();
        }

        public static ICollection<FuzzyContentSearchScoredDoc> SearchContentIndex(string text, SearchFilter exclude, SearchFilter include, int skip /*0*/, int max /*500*/, bool proximity /*GlobalsAkin.ProximityContentSearch*/)
        {
            throw new NotImplementedException();
        }
    }
}
