namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Content options of documents: which parts are indexed (rows FuzzyContentIndexSubtitles,
    /// ...Headings, ...Highlighted, ...Bold, ...Italic).
    /// </summary>
    public class ContentScanSettingMSWord : ContentScanSetting
    {
        /// <summary>
        /// Binds the options to the rows of the keys.
        /// </summary>
        public ContentScanSettingMSWord(string enableKey, string indexTopNTermsKey, string maxNumItemsKey)
            : base(enableKey, indexTopNTermsKey, maxNumItemsKey, null)
        {
        }

        /// <summary>
        /// Whether subtitles are indexed.
        /// </summary>
        public bool IndexSubtitles
        {
            get { return ReadFlag("FuzzyContentIndexSubtitles", null); }
            set { WriteFlag("FuzzyContentIndexSubtitles", null, value); }
        }

        /// <summary>
        /// Whether headings are indexed.
        /// </summary>
        public bool IndexHeadings
        {
            get { return ReadFlag("FuzzyContentIndexHeadings", null); }
            set { WriteFlag("FuzzyContentIndexHeadings", null, value); }
        }

        /// <summary>
        /// Whether highlighted text is indexed.
        /// </summary>
        public bool IndexHighlighted
        {
            get { return ReadFlag("FuzzyContentIndexHighlighted", null); }
            set { WriteFlag("FuzzyContentIndexHighlighted", null, value); }
        }

        /// <summary>
        /// Whether bold text is indexed.
        /// </summary>
        public bool IndexBold
        {
            get { return ReadFlag("FuzzyContentIndexBold", null); }
            set { WriteFlag("FuzzyContentIndexBold", null, value); }
        }

        /// <summary>
        /// Whether italic text is indexed.
        /// </summary>
        public bool IndexItalic
        {
            get { return ReadFlag("FuzzyContentIndexItalic", null); }
            set { WriteFlag("FuzzyContentIndexItalic", null, value); }
        }
    }
}
