using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public class FuzzyContentIndex
    {
        public bool IgnoreProximity { get { throw new NotImplementedException(); } }

        public int LimitToTopNTerms { get { throw new NotImplementedException(); } }

        public bool AllowSubTitles { get { throw new NotImplementedException(); } }

        public bool AllowHeadings { get { throw new NotImplementedException(); } }

        public bool AllowHighlighted { get { throw new NotImplementedException(); } }

        public bool AllowBold { get { throw new NotImplementedException(); } }

        public bool AllowItalic { get { throw new NotImplementedException(); } }
    }
}
