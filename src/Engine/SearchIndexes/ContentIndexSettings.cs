namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   Content-indexing options in memory, loaded from the FuzzyContent* settings; a new content
    ///   index takes its options from here.
    /// </summary>
    public static class ContentIndexSettings
    {
        public static bool IgnoreProximity { get; set; }

        public static int LimitToTopNTerms { get; set; } = 150;

        public static int LimitToTopNTermsEmail { get; set; } = 150;

        public static int LimitToTopNRowsExcel { get; set; } = 10;

        public static bool GetAllOneNoteAndEvernoteContent { get; set; }

        public static bool AllowSubTitles { get; set; }

        public static bool AllowHeadings { get; set; }

        public static bool AllowHighlighted { get; set; }

        public static bool AllowBold { get; set; }

        public static bool AllowItalic { get; set; }
    }
}
