using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.SearchMatch
{
    public class AkinFuzzyRelevanceType
    {
        public AkinFuzzyRelevanceType(FuzzyRelevanceTypesBuiltIn builtIn)
        {
            throw new NotImplementedException();
        }
    }
}
