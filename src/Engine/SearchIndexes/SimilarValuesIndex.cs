using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public class SimilarValuesIndex
    {
        public SearchResultGeneric SearchForSimilarValues(InfoValueString value, int maxResults, float minSimilarity, int n)
        {
            throw new NotImplementedException();
        }
    }
}
