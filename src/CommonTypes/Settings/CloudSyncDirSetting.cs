namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Scan settings of the cloud sync folder (row SyncDir); the settings window tells it apart by type.
    /// </summary>
    public class CloudSyncDirSetting : ScanSettingBase
    {
        /// <summary>
        /// Binds MaxNumItems to the row of the key.
        /// </summary>
        protected CloudSyncDirSetting(string maxNumItemsKey, string maxNumItemsSecondaryKey)
            : base(maxNumItemsKey, maxNumItemsSecondaryKey)
        {
        }
    }
}
