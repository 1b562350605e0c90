using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// The data layer: the object store and the key/value settings database, kept in memory and
    /// written to files under GlobalsAkin.AkinDataDirectoryPath.
    /// </summary>
    public class DataManager
    {
        private const string SettingsFileName = "AkinSettings.akn";

        private static readonly DataManager instance = new DataManager();

        private readonly object settingsLock = new object();

        private List<DatabaseSetting> databaseSettings = new List<DatabaseSetting>();

        private volatile bool savingDatabase;

        private volatile bool dataSuccessfullyLoadedIntoMemory;

        private DataManager()
        {
        }

        /// <summary>
        /// The one data manager of the application.
        /// </summary>
        public static DataManager Instance { get { return instance; } }

        /// <summary>
        /// True once LoadDatabase has finished.
        /// </summary>
        public bool DataSuccessfullyLoadedIntoMemory { get { return this.dataSuccessfullyLoadedIntoMemory; } }

        /// <summary>
        /// True while the settings database is being written.
        /// </summary>
        public bool SavingDatabase { get { return this.savingDatabase; } }

        /// <summary>
        /// Called after the shutdown save when the UI showed a saving screen and waits to exit.
        /// </summary>
        public Action ExitAppNowSignalUICallback { get; set; }

        private static string DefaultSettingsFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DataManager).Assembly.Location), "Engine", "Data", "DefaultSettings.txt"); }
        }

        private static string SettingsFilePath
        {
            get { return Path.Combine(GlobalsAkin.AkinDataDirectoryPath, SettingsFileName); }
        }

        /// <summary>
        /// Loads the settings database from the data folder, adds the default of every row that is
        /// missing (all of them when there is no settings file yet) and saves when rows were added.
        /// </summary>
        public void LoadDatabase()
        {
            this.dataSuccessfullyLoadedIntoMemory = false;
            List<DatabaseSetting> loaded = new List<DatabaseSetting>();
            if (File.Exists(SettingsFilePath))
            {
                using (FileStream stream = File.OpenRead(SettingsFilePath))
                {
                    loaded = (List<DatabaseSetting>)new DataContractSerializer(typeof(List<DatabaseSetting>)).ReadObject(stream);
                }
            }

            int loadedCount = loaded.Count;
            foreach (DatabaseSetting defaultSetting in ReadDefaultSettings())
            {
                bool present = loaded.Any(s => s.Key == defaultSetting.Key && (defaultSetting.SecondaryKey == null || s.SecondaryKey == defaultSetting.SecondaryKey));
                if (!present)
                {
                    loaded.Add(defaultSetting);
                }
            }

            lock (this.settingsLock)
            {
                this.databaseSettings = loaded;
            }

            if (loaded.Count != loadedCount)
            {
                this.SaveDatabaseSettings();
            }

            this.dataSuccessfullyLoadedIntoMemory = true;
        }

        // The defaults file holds one row per line, "Key TAB SecondaryKey TAB Value"; '#' starts a
        // comment line. "[Folder:Name]" in a value becomes the path of Environment.SpecialFolder.Name.
        private static List<DatabaseSetting> ReadDefaultSettings()
        {
            List<DatabaseSetting> defaults = new List<DatabaseSetting>();
            foreach (string line in File.ReadAllLines(DefaultSettingsFilePath))
            {
                if (line.Trim().Length == 0 || line.TrimStart()[0] == '#')
                {
                    continue;
                }

                string[] parts = line.Split('\t');
                string secondaryKey = parts.Length > 1 && parts[1].Trim().Length > 0 ? parts[1].Trim() : null;
                string value = parts.Length > 2 ? ExpandFolderTokens(parts[2].Trim()) : string.Empty;
                defaults.Add(new DatabaseSetting(parts[0].Trim(), value, secondaryKey));
            }

            return defaults;
        }

        private static string ExpandFolderTokens(string value)
        {
            return Regex.Replace(value, @"\[Folder:(\w+)\]", match =>
            {
                Environment.SpecialFolder folder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), match.Groups[1].Value);
                string path = Environment.GetFolderPath(folder);

                // Folders the system does not have (Favorites under Mono) become a folder of that name in the user profile.
                return path.Length > 0 ? path : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), folder.ToString());
            });
        }

        /// <summary>
        /// Saves the settings database at exit; when the UI showed its saving screen, signals it to exit afterwards.
        /// </summary>
        public void FinalizeApplicationShutdown(bool displayedSavingScreen, bool tempBlockedOperation)
        {
            this.SaveDatabaseSettings();
            Action exitCallback = this.ExitAppNowSignalUICallback;
            if (displayedSavingScreen && exitCallback != null)
            {
                exitCallback();
            }
        }

        public SettingsCore CoreSettings { get { throw new NotImplementedException(); } }

        /// <summary>
        /// The first setting with the key, or null.
        /// </summary>
        public DatabaseSetting GetFirstDatabaseSettingsForKey(string key)
        {
            lock (this.settingsLock)
            {
                return this.databaseSettings.FirstOrDefault(s => s.Key == key);
            }
        }

        /// <summary>
        /// All settings with the key (a copy of the list).
        /// </summary>
        public ICollection<DatabaseSetting> GetDatabaseSettingsForKey(string key)
        {
            lock (this.settingsLock)
            {
                return this.databaseSettings.Where(s => s.Key == key).ToList();
            }
        }

        /// <summary>
        /// The first setting with the key whose Value equals value or whose SecondaryKey equals
        /// secondaryKey; null arguments are ignored, so (key, null, null) is the first for the key.
        /// </summary>
        public DatabaseSetting GetDatabaseSettingHavingValueOrSecondaryKey(string key, string value, string secondaryKey)
        {
            lock (this.settingsLock)
            {
                return this.databaseSettings.FirstOrDefault(s => s.Key == key
                    && ((value == null && secondaryKey == null) || (value != null && s.Value == value) || (secondaryKey != null && s.SecondaryKey == secondaryKey)));
            }
        }

        /// <summary>
        /// Sets the value of the first setting with the key, adding the setting when missing.
        /// </summary>
        public void WriteDatabaseSettingValueToKey(string key, string value)
        {
            lock (this.settingsLock)
            {
                DatabaseSetting setting = this.databaseSettings.FirstOrDefault(s => s.Key == key);
                if (setting == null)
                {
                    this.databaseSettings.Add(new DatabaseSetting(key, value, null));
                }
                else
                {
                    setting.Value = value;
                }
            }
        }

        /// <summary>
        /// Sets the value of the setting with the key and secondary key, adding the setting when missing.
        /// </summary>
        public void WriteDatabaseSettingForSpecificKeyAndSecondaryKey(string key, string value, string secondaryKey)
        {
            lock (this.settingsLock)
            {
                DatabaseSetting setting = this.databaseSettings.FirstOrDefault(s => s.Key == key && s.SecondaryKey == secondaryKey);
                if (setting == null)
                {
                    this.databaseSettings.Add(new DatabaseSetting(key, value, secondaryKey));
                }
                else
                {
                    setting.Value = value;
                }
            }
        }

        /// <summary>
        /// Writes the settings database to AkinSettings.akn in the data folder (through a temporary file).
        /// </summary>
        public void SaveDatabaseSettings()
        {
            lock (this.settingsLock)
            {
                this.savingDatabase = true;
                try
                {
                    Directory.CreateDirectory(GlobalsAkin.AkinDataDirectoryPath);
                    string tempPath = SettingsFilePath + ".tmp";
                    using (FileStream stream = File.Create(tempPath))
                    {
                        new DataContractSerializer(typeof(List<DatabaseSetting>)).WriteObject(stream, this.databaseSettings);
                    }

                    File.Copy(tempPath, SettingsFilePath, true);
                    File.Delete(tempPath);
                }
                finally
                {
                    this.savingDatabase = false;
                }
            }
        }

        public string SyncDir { get; set; }

        public int GetCountOfUniqueItemsInMemory()
        {
            throw new NotImplementedException();
        }

        public void SerializeKeyWords()
        {
            throw new NotImplementedException();
        }

        public void DeployAkinDatabase(string databaseName = null)
        {
            throw new NotImplementedException();
        }

        public HashSet<string> GetFilesAlreadyAddedAsHashSet()
        {
            throw new NotImplementedException();
        }

        public KeywordAutoRepairResult AttemptKeyWordAutoRepair(bool flag)
        {
            throw new NotImplementedException();
        }

        public void ResetFileScanDirectories(bool testMode)
        {
            throw new NotImplementedException();
        }

        public void ResetDefaultScanSettingsForPaid()
        {
            throw new NotImplementedException();
        }

        public void ExportAllItemsAsTxtDoc()
        {
            throw new NotImplementedException();
        }

        public void OptimizeMemory()
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetRecentObjects()
        {
            throw new NotImplementedException();
        }

        public void AddRecentObject(InfoObjectAkin obj, bool flag)
        {
            throw new NotImplementedException();
        }

        public void AddInfoObject(InfoObjectAkin obj)
        {
            throw new NotImplementedException();
        }

        public EmailAddressItem CreateNewEmailAddressItem(string address, InfoObjectAkin owner, bool flag)
        {
            throw new NotImplementedException();
        }

        public UpdateInfoObjectResult UpdateInfoObject(InfoObjectAkin obj, ToDoDeadlineTypes todoType = default(ToDoDeadlineTypes), bool updateName = true, bool isItemToTopic = false, bool updateKeyWords = false, bool flag6 = false)
        {
            throw new NotImplementedException();
        }

        public AssociateMoveObjectResult AssociateObject(InfoObjectAkin source, InfoObjectAkin target, bool doMove, bool isLinked, bool associateChildren, bool flag6)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetTopicById(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations, bool flag6)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetObjectByKeyOrId(uint infoObjectId, string key, uint contextRelationId, bool b4, bool b5)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetAkinItem(string filePath, string outlookEntryId, bool flag)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetItemBasedOnFilePath(string path, bool b2, bool b3)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetOutlookItemBasedOnEntryId(string entryId)
        {
            throw new NotImplementedException();
        }

        public Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<Relation> GetAllRelationsForObject(uint infoObjectId, bool flag)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin GetRootTopic(Relation relation, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetAllMembersOfTopic(InfoObjectAkin topic, bool getCustomOrdering, bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst, bool flag6)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetNonCategorizedItems()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<InfoObjectAkin> GetTopicsFiltered(ICollection<uint> idFilterList, bool rootTopicsOnly, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetChildTopics(uint parentContextRelationId, bool useCustomOrder, string contextPath, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetAllAddressesForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetAllEmailAddressesForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> GetAllPhoneNumbersForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            throw new NotImplementedException();
        }

        public void AddDeletedContentItems(List<uint> docIds)
        {
            throw new NotImplementedException();
        }
    }
}
