namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Content-indexing options of a source, over the rows of its keys.
    /// </summary>
    public class ContentScanSetting : ScanSettingBase
    {
        private readonly string enableKey;

        private readonly string indexTopNTermsKey;

        /// <summary>
        /// Binds the options to the rows: the on/off switch, the top-N terms and the item limit.
        /// </summary>
        public ContentScanSetting(string enableKey, string indexTopNTermsKey, string maxNumItemsKey, string maxNumItemsSecondaryKey)
            : base(maxNumItemsKey, maxNumItemsSecondaryKey)
        {
            this.enableKey = enableKey;
            this.indexTopNTermsKey = indexTopNTermsKey;
        }

        /// <summary>
        /// Whether the content of the source is indexed.
        /// </summary>
        public bool EnableContentScan
        {
            get { return ReadFlag(this.enableKey, null); }
            set { WriteFlag(this.enableKey, null, value); }
        }

        /// <summary>
        /// How many of the most frequent terms of an item are indexed; 0 means all.
        /// </summary>
        public int IndexTopNTerms
        {
            get { return ReadNumber(this.indexTopNTermsKey, null); }
            set { WriteNumber(this.indexTopNTermsKey, null, value); }
        }
    }
}
