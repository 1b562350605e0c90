using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public static class ContentIndexSettings
    {
        public static bool IgnoreProximity { get; set; }

        public static int LimitToTopNTerms { get; set; }

        public static int LimitToTopNTermsEmail { get; set; }

        public static int LimitToTopNRowsExcel { get; set; }

        public static bool GetAllOneNoteAndEvernoteContent { get; set; }

        public static bool AllowSubTitles { get; set; }

        public static bool AllowHeadings { get; set; }

        public static bool AllowHighlighted { get; set; }

        public static bool AllowBold { get; set; }

        public static bool AllowItalic { get; set; }
    }
}
