namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Content options of spreadsheets: also how many rows are indexed (row FuzzyContentExcelIndexTopNRows).
    /// </summary>
    public class ContentScanSettingMSExcel : ContentScanSetting
    {
        /// <summary>
        /// Binds the options to the rows of the keys.
        /// </summary>
        public ContentScanSettingMSExcel(string enableKey, string indexTopNTermsKey, string maxNumItemsKey)
            : base(enableKey, indexTopNTermsKey, maxNumItemsKey, null)
        {
        }

        /// <summary>
        /// How many rows of a sheet are indexed; 0 means all.
        /// </summary>
        public int IndexTopNRows
        {
            get { return ReadNumber("FuzzyContentExcelIndexTopNRows", null); }
            set { WriteNumber("FuzzyContentExcelIndexTopNRows", null, value); }
        }
    }
}
