namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// The built-in spreadsheet types XLS and XLSX (rows FileTypeMSExcelEnabled, FuzzyContentMSExcel,
    /// FuzzyContentMaxNumMSExcel); its content options are a ContentScanSettingMSExcel.
    /// </summary>
    public class FileScanSettingMSExcel : FileScanSetting
    {
        /// <summary>
        /// Creates the settings of the spreadsheet types.
        /// </summary>
        public FileScanSettingMSExcel()
            : base("MS Excel", "XLS,XLSX", true, "FileTypeMSExcelEnabled", null, new ContentScanSettingMSExcel("FuzzyContentMSExcel", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumMSExcel"), "FuzzyContentMaxNumMSExcel", null)
        {
        }
    }
}
