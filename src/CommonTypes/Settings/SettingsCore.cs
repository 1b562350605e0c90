using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DorneRix.Akin.Engine.Data;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Core scan settings (DataManager.CoreSettings): a typed view over the rows of the settings
    /// database; the scan folders are the non-empty FileDirectoryToWatch rows.
    /// </summary>
    public class SettingsCore
    {
        private const string OptionalSlotPrefix = "OptDir";

        private readonly Dictionary<string, ScanDirSetting> settingsBySlot = new Dictionary<string, ScanDirSetting>();

        private readonly ContentScanSetting fuzzyContentEvernote = new ContentScanSetting("FuzzyContentEvernote", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumEvernote", null);

        /// <summary>
        /// Creates the view; the values are read from the rows each time.
        /// </summary>
        public SettingsCore()
        {
        }

        /// <summary>
        /// The mail cache must be rebuilt at the next e-mail scan (row RebuildEmailCacheFileRequired).
        /// </summary>
        public bool RebuildEmailCacheFileRequired
        {
            get { return ScanSettingBase.ReadFlag("RebuildEmailCacheFileRequired", null); }
            set { ScanSettingBase.WriteFlag("RebuildEmailCacheFileRequired", null, value); }
        }

        /// <summary>
        /// Content indexing on or off for all sources (row UseAikinFuzzyContentSearch).
        /// </summary>
        public bool UseAkinFuzzyContentSearch
        {
            get { return ScanSettingBase.ReadFlag("UseAikinFuzzyContentSearch", null); }
        }

        /// <summary>
        /// Whether the note service is scanned (row EvernoteScanSelected).
        /// </summary>
        public bool EvernoteScanSelected
        {
            get { return ScanSettingBase.ReadFlag("EvernoteScanSelected", null); }
            set { ScanSettingBase.WriteFlag("EvernoteScanSelected", null, value); }
        }

        /// <summary>
        /// The scan folders.
        /// </summary>
        public IEnumerable<ScanDirSetting> ScanDirectories
        {
            get { return this.ScanDirectoriesLookup.Values; }
        }

        /// <summary>
        /// The scan folders by path (any case); a path in two rows counts once, for the first.
        /// </summary>
        public Dictionary<string, ScanDirSetting> ScanDirectoriesLookup
        {
            get
            {
                Dictionary<string, ScanDirSetting> lookup = new Dictionary<string, ScanDirSetting>(StringComparer.OrdinalIgnoreCase);
                foreach (DatabaseSetting row in DataManager.Instance.GetDatabaseSettingsForKey(ScanDirSetting.DirectoryKey))
                {
                    if (row.SecondaryKey != null && !string.IsNullOrEmpty(row.Value) && !lookup.ContainsKey(row.Value))
                    {
                        lookup.Add(row.Value, this.GetSlotSetting(row.SecondaryKey));
                    }
                }

                return lookup;
            }
        }

        /// <summary>
        /// Content options of the note service.
        /// </summary>
        public ContentScanSetting FuzzyContentEvernote
        {
            get { return this.fuzzyContentEvernote; }
        }

        /// <summary>
        /// The setting of the scan folder, or null when the path is not one.
        /// </summary>
        public ScanDirSetting GetDirectorySetting(string path)
        {
            ScanDirSetting setting;
            return this.ScanDirectoriesLookup.TryGetValue(path, out setting) ? setting : null;
        }

        /// <summary>
        /// Empties the folder's row; false when the path is not a scan folder.
        /// </summary>
        public bool RemoveScanDirectory(string path)
        {
            ScanDirSetting setting = this.GetDirectorySetting(path);
            if (setting == null)
            {
                return false;
            }

            ScanSettingBase.WriteText(ScanDirSetting.DirectoryKey, setting.Slot, string.Empty);
            return true;
        }

        /// <summary>
        /// Selects or deselects the folder (for the My Documents group, the whole group); false
        /// when the path is not a scan folder.
        /// </summary>
        public bool SetScanDirEnabled(string path, bool enabled)
        {
            ScanDirSetting setting = this.GetDirectorySetting(path);
            if (setting == null)
            {
                return false;
            }

            setting.Enabled = enabled;
            return true;
        }

        /// <summary>
        /// With oldPathOrNull null, adds newPath as a selected scan folder in the first empty optional
        /// row or a new one; otherwise puts newPath in the row of oldPathOrNull. False when newPath is
        /// empty or already a scan folder, or oldPathOrNull is not one.
        /// </summary>
        public bool AddReplaceScanDirectory(string newPath, string oldPathOrNull)
        {
            Dictionary<string, ScanDirSetting> lookup = this.ScanDirectoriesLookup;
            if (string.IsNullOrEmpty(newPath) || lookup.ContainsKey(newPath))
            {
                return false;
            }

            if (oldPathOrNull != null)
            {
                ScanDirSetting old;
                if (!lookup.TryGetValue(oldPathOrNull, out old))
                {
                    return false;
                }

                ScanSettingBase.WriteText(ScanDirSetting.DirectoryKey, old.Slot, newPath);
                return true;
            }

            List<DatabaseSetting> rows = DataManager.Instance.GetDatabaseSettingsForKey(ScanDirSetting.DirectoryKey).Where(r => r.SecondaryKey != null).ToList();
            DatabaseSetting free = rows.FirstOrDefault(r => string.IsNullOrEmpty(r.Value) && !ScanDirSetting.MyDocumentsGroup.Contains(r.SecondaryKey));
            string slot = free != null ? free.SecondaryKey : OptionalSlotPrefix + (rows.Select(r => SlotNumber(r.SecondaryKey)).DefaultIfEmpty(0).Max() + 1).ToString(CultureInfo.InvariantCulture);
            ScanSettingBase.WriteText(ScanDirSetting.DirectoryKey, slot, newPath);
            this.GetSlotSetting(slot).Enabled = true;
            return true;
        }

        /// <summary>
        /// Writes the lists of the folder settings handed out (ignored sub-folders) into their rows.
        /// </summary>
        internal void StoreScanDirectoryLists()
        {
            lock (this.settingsBySlot)
            {
                foreach (ScanDirSetting setting in this.settingsBySlot.Values)
                {
                    setting.StoreIgnoreDirectories();
                }
            }
        }

        private static int SlotNumber(string slot)
        {
            int number;
            return slot.StartsWith(OptionalSlotPrefix, StringComparison.Ordinal) && int.TryParse(slot.Substring(OptionalSlotPrefix.Length), out number) ? number : 0;
        }

        private ScanDirSetting GetSlotSetting(string slot)
        {
            lock (this.settingsBySlot)
            {
                ScanDirSetting setting;
                if (!this.settingsBySlot.TryGetValue(slot, out setting))
                {
                    setting = new ScanDirSetting(slot);
                    this.settingsBySlot.Add(slot, setting);
                }

                return setting;
            }
        }
    }
}
