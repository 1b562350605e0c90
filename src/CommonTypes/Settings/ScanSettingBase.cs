using System;
using System.Globalization;
using DorneRix.Akin.Engine.Data;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Base of the per-source scan settings. Each value is a row of the settings database, found by
    /// its key and, for the rows of one scan folder, by the folder's secondary key; a missing row
    /// reads as false, 0 or empty.
    /// </summary>
    public class ScanSettingBase
    {
        private readonly string maxNumItemsKey;

        private readonly string maxNumItemsSecondaryKey;

        /// <summary>
        /// Binds MaxNumItems to the row of the key (and secondary key, may be null).
        /// </summary>
        protected ScanSettingBase(string maxNumItemsKey, string maxNumItemsSecondaryKey)
        {
            this.maxNumItemsKey = maxNumItemsKey;
            this.maxNumItemsSecondaryKey = maxNumItemsSecondaryKey;
        }

        /// <summary>
        /// Most items to scan; 0 means all.
        /// </summary>
        public int MaxNumItems
        {
            get { return ReadNumber(this.maxNumItemsKey, this.maxNumItemsSecondaryKey); }
            set { WriteNumber(this.maxNumItemsKey, this.maxNumItemsSecondaryKey, value); }
        }

        /// <summary>
        /// The value of the row, or null when there is none.
        /// </summary>
        internal static string ReadText(string key, string secondaryKey)
        {
            DatabaseSetting setting = secondaryKey == null
                ? DataManager.Instance.GetFirstDatabaseSettingsForKey(key)
                : DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey(key, null, secondaryKey);
            return setting == null ? null : setting.Value;
        }

        /// <summary>
        /// Sets the value of the row, adding the row when missing.
        /// </summary>
        internal static void WriteText(string key, string secondaryKey, string value)
        {
            if (secondaryKey == null)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey(key, value);
            }
            else
            {
                DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey(key, value, secondaryKey);
            }
        }

        /// <summary>
        /// True when the row holds "TRUE" (any case).
        /// </summary>
        internal static bool ReadFlag(string key, string secondaryKey)
        {
            return string.Equals(ReadText(key, secondaryKey), "TRUE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes "TRUE" or "FALSE".
        /// </summary>
        internal static void WriteFlag(string key, string secondaryKey, bool value)
        {
            WriteText(key, secondaryKey, value ? "TRUE" : "FALSE");
        }

        /// <summary>
        /// The number in the row; 0 when the row is missing or empty.
        /// </summary>
        internal static int ReadNumber(string key, string secondaryKey)
        {
            string text = ReadText(key, secondaryKey);
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the number as digits.
        /// </summary>
        internal static void WriteNumber(string key, string secondaryKey, int value)
        {
            WriteText(key, secondaryKey, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
