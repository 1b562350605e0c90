namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Content options of e-mail; also whether deleted items are indexed (row FuzzyContentDeletedEmailItems).
    /// </summary>
    public class ContentScanSettingOutlookEmail : ContentScanSettingOutlook
    {
        /// <summary>
        /// Binds the options to the rows of the keys.
        /// </summary>
        public ContentScanSettingOutlookEmail(string enableKey, string indexTopNTermsKey, string maxNumItemsKey)
            : base(enableKey, indexTopNTermsKey, maxNumItemsKey)
        {
        }

        /// <summary>
        /// Whether deleted e-mail is indexed too.
        /// </summary>
        public bool FuzzyContentDeletedEmailItems
        {
            get { return ReadFlag("FuzzyContentDeletedEmailItems", null); }
            set { WriteFlag("FuzzyContentDeletedEmailItems", null, value); }
        }
    }
}
