namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Content options of mail-client items; all mail accounts or the default one (row FuzzyContentAllAccounts).
    /// </summary>
    public class ContentScanSettingOutlook : ContentScanSetting
    {
        /// <summary>
        /// Binds the options to the rows of the keys.
        /// </summary>
        public ContentScanSettingOutlook(string enableKey, string indexTopNTermsKey, string maxNumItemsKey)
            : base(enableKey, indexTopNTermsKey, maxNumItemsKey, null)
        {
        }

        /// <summary>
        /// Whether the items of all mail accounts are indexed.
        /// </summary>
        public bool FuzzyContentAllAccounts
        {
            get { return ReadFlag("FuzzyContentAllAccounts", null); }
            set { WriteFlag("FuzzyContentAllAccounts", null, value); }
        }
    }
}
