namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// The built-in document types DOC and DOCX (rows FileTypeMSWordEnabled, FuzzyContentMSWord,
    /// FuzzyContentMaxNumMSWord); its content options are a ContentScanSettingMSWord.
    /// </summary>
    public class FileScanSettingMSWord : FileScanSetting
    {
        /// <summary>
        /// Creates the settings of the document types.
        /// </summary>
        public FileScanSettingMSWord()
            : base("MS Word", "DOC,DOCX", true, "FileTypeMSWordEnabled", null, new ContentScanSettingMSWord("FuzzyContentMSWord", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumMSWord"), "FuzzyContentMaxNumMSWord", null)
        {
        }
    }
}
