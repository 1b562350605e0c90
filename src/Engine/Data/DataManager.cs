using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// The data layer: the object store and the key/value settings database, kept in memory and
    /// written to files under GlobalsAkin.AkinDataDirectoryPath. The object store of the active
    /// database (the first ManagedDatabase row) is the file "&lt;name&gt;.akn", its keyword tags
    /// "&lt;name&gt;Keywords.akn". Lookups hand out copies of the stored objects, each in the
    /// context of one of its relations.
    /// </summary>
    public class DataManager
    {
        private const string SettingsFileName = "AkinSettings.akn";

        private const string StoreFileExtension = ".akn";

        private const string KeywordsFileSuffix = "Keywords.akn";

        private const string ExportFileName = "AkinItemsExport.txt";

        private const string TestFilesDirectoryName = "TestFiles";

        private const int MaxRecentObjects = 20;

        /// <summary>
        /// Ids up to this one are kept for the root topics.
        /// </summary>
        private const uint LastRootTopicId = 99;

        /// <summary>
        /// The root topics DeployAkinDatabase creates, with the ids 1, 2, ...; the web topic is 8.
        /// </summary>
        private static readonly string[] RootTopicNames = { "Files", "Contacts", "Organizations", "E-mail", "Calendar", "Tasks", "Notes", "Web", "Evernote" };

        private static readonly string[] MyDocumentsGroupSlots = { "My Documents", "Desktop", "MyMusic", "MyPictures", "MyVideos" };

        private static readonly DataManager instance = new DataManager();

        private readonly object settingsLock = new object();

        private readonly object storeLock = new object();

        private List<DatabaseSetting> databaseSettings = new List<DatabaseSetting>();

        private int savesRunning;

        private volatile bool dataSuccessfullyLoadedIntoMemory;

        private volatile bool keywordsHaveChanged;

        private bool storeChanged;

        private string activeDatabaseName;

        private SettingsCore coreSettings;

        private List<KeywordAssociation> repairedKeywordAssociations;

        private ObjectStore store;

        private Dictionary<uint, InfoObjectAkin> objectsById;

        private Dictionary<uint, Relation> relationsById;

        private Dictionary<uint, List<Relation>> relationsBySource;

        private Dictionary<uint, List<Relation>> relationsByTarget;

        private Dictionary<uint, List<Relation>> relationsByParent;

        private Dictionary<string, InfoObjectAkin> objectsByFilePath;

        private Dictionary<string, InfoObjectAkin> objectsByEntryId;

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
        /// True while the settings database or the object store is being written.
        /// </summary>
        public bool SavingDatabase { get { return Volatile.Read(ref this.savesRunning) > 0; } }

        /// <summary>
        /// True when keyword tags changed since they were last written by SerializeKeyWords.
        /// </summary>
        public bool KeywordsHaveChanged { get { return this.keywordsHaveChanged; } }

        /// <summary>
        /// Called after the shutdown save when the UI showed a saving screen and waits to exit.
        /// </summary>
        public Action ExitAppNowSignalUICallback { get; set; }

        /// <summary>
        /// In-memory copy of the SyncDir setting.
        /// </summary>
        public string SyncDir { get; set; }

        /// <summary>
        /// The typed core settings over the rows of the settings database.
        /// </summary>
        public SettingsCore CoreSettings
        {
            get
            {
                lock (this.settingsLock)
                {
                    if (this.coreSettings == null)
                    {
                        this.coreSettings = new SettingsCore();
                    }

                    return this.coreSettings;
                }
            }
        }

        private static string DefaultSettingsFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DataManager).Assembly.Location), "Engine", "Data", "DefaultSettings.txt"); }
        }

        private static string SettingsFilePath
        {
            get { return Path.Combine(GlobalsAkin.AkinDataDirectoryPath, SettingsFileName); }
        }

        private string StoreFilePath
        {
            get { return Path.Combine(GlobalsAkin.AkinDataDirectoryPath, this.activeDatabaseName + StoreFileExtension); }
        }

        private string KeywordsFilePath
        {
            get { return Path.Combine(GlobalsAkin.AkinDataDirectoryPath, this.activeDatabaseName + KeywordsFileSuffix); }
        }
        /// <summary>
        /// Loads the settings database from the data folder, adds the default of every row that is
        /// missing (all of them when there is no settings file yet) and saves when rows were added;
        /// then loads the object store of the active database, or creates it with the root topics,
        /// and the search indexes, giving them the persons' names and the e-mails' senders and receivers.
        /// </summary>
        public void LoadDatabase()
        {
            this.dataSuccessfullyLoadedIntoMemory = false;
            lock (this.storeLock)
            {
                this.store = null;
                this.storeChanged = false;
                this.keywordsHaveChanged = false;
                this.repairedKeywordAssociations = null;
            }

            this.coreSettings = null;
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

            this.activeDatabaseName = this.GetFirstDatabaseSettingsForKey("ManagedDatabase").Value;
            this.SyncDir = this.GetFirstDatabaseSettingsForKey("SyncDir").Value;
            this.LoadObjectStore();
            SearchIndexes.SearchIndexManager.LoadIndexes();
            lock (this.storeLock)
            {
                this.objectsById.Values.ToList().ForEach(SearchIndexes.SearchIndexManager.AddObjectNames);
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
        /// Saves the keyword tags when they changed, the settings database and the object store at
        /// exit; when the UI showed its saving screen, signals it to exit afterwards.
        /// </summary>
        public void FinalizeApplicationShutdown(bool displayedSavingScreen, bool tempBlockedOperation)
        {
            if (this.keywordsHaveChanged)
            {
                this.SerializeKeyWords();
            }

            this.SaveDatabaseSettings();
            Action exitCallback = this.ExitAppNowSignalUICallback;
            if (displayedSavingScreen && exitCallback != null)
            {
                exitCallback();
            }
        }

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
        /// Writes the settings database to AkinSettings.akn in the data folder (through a temporary
        /// file), with the lists the core settings handed out; then the object store when it changed.
        /// </summary>
        public void SaveDatabaseSettings()
        {
            SettingsCore core = this.coreSettings;
            if (core != null)
            {
                core.StoreScanDirectoryLists();
            }

            lock (this.settingsLock)
            {
                Interlocked.Increment(ref this.savesRunning);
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
                    Interlocked.Decrement(ref this.savesRunning);
                }
            }

            this.SaveObjectStore();
        }

        /// <summary>
        /// Replaces the active database by a fresh one: an object store holding only the root topics,
        /// with the user's settings kept (the database name too, or databaseName when given). The
        /// keyword tags file stays, so AttemptKeyWordAutoRepair can bring the tags back; ids go on
        /// from the last ones handed out, so no new object takes the id of an old one.
        /// </summary>
        public void DeployAkinDatabase(string databaseName = null)
        {
            string name = string.IsNullOrEmpty(databaseName) ? this.activeDatabaseName : databaseName;
            this.WriteDatabaseSettingValueToKey("ManagedDatabase", name);
            this.activeDatabaseName = name;
            this.SyncDir = this.GetFirstDatabaseSettingsForKey("SyncDir").Value;
            lock (this.storeLock)
            {
                ObjectStore fresh = CreateStoreWithRootTopics();
                fresh.LastObjectId = Math.Max(fresh.LastObjectId, this.store.LastObjectId);
                fresh.LastRelationId = Math.Max(fresh.LastRelationId, this.store.LastRelationId);
                this.IndexStore(fresh);
                this.storeChanged = true;
            }

            this.SaveDatabaseSettings();
        }

        /// <summary>
        /// Number of items (objects that are not topics) in the store.
        /// </summary>
        public int GetCountOfUniqueItemsInMemory()
        {
            lock (this.storeLock)
            {
                return this.objectsById.Values.Count(o => o.ObjectType != InfoObjectTypes.Topic);
            }
        }

        /// <summary>
        /// Paths of the items that have one, in any case.
        /// </summary>
        public HashSet<string> GetFilesAlreadyAddedAsHashSet()
        {
            lock (this.storeLock)
            {
                return new HashSet<string>(this.objectsById.Values.Where(o => o.ObjectType != InfoObjectTypes.Topic && !string.IsNullOrEmpty(o.FilePath)).Select(o => o.FilePath), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Writes the keyword tags of every object to the keywords file, keeping the entries of the
        /// file whose object is no longer in the store (found again by AttemptKeyWordAutoRepair).
        /// </summary>
        public void SerializeKeyWords()
        {
            List<KeywordAssociation> previous = this.ReadKeywordAssociations();
            List<KeywordAssociation> associations;
            lock (this.storeLock)
            {
                this.repairedKeywordAssociations = null;
                associations = this.objectsById.Values.Where(o => o.KeyWords.Length > 0).OrderBy(o => o.InfoObjectId)
                    .Select(o => new KeywordAssociation { ObjectId = o.InfoObjectId, ObjectKey = KeyOf(o), ObjectValue = o.CurrentValue, ObjectType = o.ObjectType, KeyWords = o.KeyWords }).ToList();
                associations.AddRange(previous.Where(a => !this.IsIntact(a)));
                this.keywordsHaveChanged = false;
            }

            WriteFile(this.KeywordsFilePath, associations);
        }

        /// <summary>
        /// Gives the keyword tags of the keywords file back to objects whose id no longer matches:
        /// by file path or mail entry id (confident), as the only object of the same value and type
        /// (probable), or by value alone, to the first of several (possible); a repaired entry then
        /// names its new object. With saveChanges the keywords file and the store are written afterwards.
        /// </summary>
        public KeywordAutoRepairResult AttemptKeyWordAutoRepair(bool saveChanges)
        {
            int confident = 0, probable = 0, possible = 0;
            List<KeywordAssociation> associations = this.ReadKeywordAssociations();
            lock (this.storeLock)
            {
                foreach (KeywordAssociation association in associations.Where(a => !this.IsIntact(a)))
                {
                    InfoObjectAkin found = this.FindByKey(association.ObjectKey);
                    if (found != null)
                    {
                        confident++;
                    }
                    else
                    {
                        List<InfoObjectAkin> sameName = this.objectsById.Values.Where(o => o.CurrentValue == association.ObjectValue && o.ObjectType == association.ObjectType).ToList();
                        if (sameName.Count == 1)
                        {
                            found = sameName[0];
                            probable++;
                        }
                        else
                        {
                            found = (sameName.Count > 1 ? sameName : this.objectsById.Values.Where(o => string.Equals(o.CurrentValue, association.ObjectValue, StringComparison.OrdinalIgnoreCase)))
                                .OrderBy(o => o.InfoObjectId).FirstOrDefault();
                            if (found != null)
                            {
                                possible++;
                            }
                        }
                    }

                    if (found != null)
                    {
                        found.KeyWords = MergeKeyWords(found.KeyWords, association.KeyWords);
                        association.ObjectId = found.InfoObjectId;
                        association.ObjectKey = KeyOf(found);
                        association.ObjectValue = found.CurrentValue;
                        this.repairedKeywordAssociations = associations;
                        this.storeChanged = true;
                        this.keywordsHaveChanged = true;
                    }
                }
            }

            if (saveChanges)
            {
                this.SerializeKeyWords();
                this.SaveObjectStore();
            }

            return new KeywordAutoRepairResult(confident, probable, possible);
        }

        /// <summary>
        /// Test mode on: the My Documents row points at the TestFiles folder in the data folder (created
        /// when missing) and the other rows of its group are emptied. Off: the rows of the group get
        /// their default folders back.
        /// </summary>
        public void ResetFileScanDirectories(bool testMode)
        {
            List<DatabaseSetting> defaults = ReadDefaultSettings();
            string testFilesPath = Path.Combine(GlobalsAkin.AkinDataDirectoryPath, TestFilesDirectoryName);
            if (testMode)
            {
                Directory.CreateDirectory(testFilesPath);
            }

            foreach (string slot in MyDocumentsGroupSlots)
            {
                string path = testMode
                    ? (slot == MyDocumentsGroupSlots[0] ? testFilesPath : string.Empty)
                    : defaults.First(d => d.Key == "FileDirectoryToWatch" && d.SecondaryKey == slot).Value;
                this.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", path, slot);
            }
        }

        /// <summary>
        /// Selects the sources only the paid edition scans (mail-client tasks, notes and calendar) and saves.
        /// </summary>
        public void ResetDefaultScanSettingsForPaid()
        {
            this.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "TRUE");
            this.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "TRUE");
            this.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "TRUE");
            this.SaveDatabaseSettings();
        }

        /// <summary>
        /// Writes every item, one a line, to AkinItemsExport.txt in the data folder: id, type, value,
        /// file path or mail entry id, and the paths of the topics it belongs to.
        /// </summary>
        public void ExportAllItemsAsTxtDoc()
        {
            List<string> lines = new List<string>();
            lock (this.storeLock)
            {
                foreach (InfoObjectAkin item in this.objectsById.Values.Where(o => o.ObjectType != InfoObjectTypes.Topic).OrderBy(o => o.InfoObjectId))
                {
                    string paths = string.Join("; ", this.SourceRelations(item.InfoObjectId).Select(r => r.ContextPath));
                    lines.Add(string.Join("\t", item.InfoObjectId.ToString(CultureInfo.InvariantCulture), item.ObjectType.ToString(), item.CurrentValue, KeyOf(item), paths));
                }
            }

            Directory.CreateDirectory(GlobalsAkin.AkinDataDirectoryPath);
            File.WriteAllLines(Path.Combine(GlobalsAkin.AkinDataDirectoryPath, ExportFileName), lines);
        }

        /// <summary>
        /// Drops relations and recent entries whose objects are gone and rebuilds the lookup tables
        /// at their exact size.
        /// </summary>
        public void OptimizeMemory()
        {
            lock (this.storeLock)
            {
                ObjectStore current = this.CreateStoreSnapshot();
                int relationCount = current.Relations.Count, recentCount = current.RecentObjectIds.Count;
                current.Relations.RemoveAll(r => !this.objectsById.ContainsKey(r.SourceObjectId) || (r.TargetObjectId != 0 && !this.objectsById.ContainsKey(r.TargetObjectId)));
                current.RecentObjectIds.RemoveAll(id => !this.objectsById.ContainsKey(id));
                this.storeChanged |= current.Relations.Count != relationCount || current.RecentObjectIds.Count != recentCount;
                this.IndexStore(current);
            }
        }

        /// <summary>
        /// The recent objects, the last used first.
        /// </summary>
        public ICollection<InfoObjectAkin> GetRecentObjects()
        {
            lock (this.storeLock)
            {
                return this.store.RecentObjectIds.Where(id => this.objectsById.ContainsKey(id)).Select(id => this.InContext(this.objectsById[id], this.ChooseContext(id, 0, 0, false), false)).ToList();
            }
        }

        /// <summary>
        /// Puts a stored object on the recent list: first, or with moveToTop false where it already
        /// is; the list keeps the last 20. Objects not in the store are ignored.
        /// </summary>
        public void AddRecentObject(InfoObjectAkin obj, bool moveToTop)
        {
            lock (this.storeLock)
            {
                List<uint> recent = this.store.RecentObjectIds;
                if (!this.objectsById.ContainsKey(obj.InfoObjectId) || (!moveToTop && recent.Contains(obj.InfoObjectId)))
                {
                    return;
                }

                recent.Remove(obj.InfoObjectId);
                recent.Insert(0, obj.InfoObjectId);
                if (recent.Count > MaxRecentObjects)
                {
                    recent.RemoveRange(MaxRecentObjects, recent.Count - MaxRecentObjects);
                }

                this.storeChanged = true;
            }
        }

        /// <summary>
        /// Stores a new object under a new id (set on obj) with its relations (their ids, source and
        /// paths set on them too). A topic without relations becomes a root topic; an item without
        /// relations is uncategorized. A person's name and an e-mail's senders and receivers go to
        /// the search indexes.
        /// </summary>
        public void AddInfoObject(InfoObjectAkin obj)
        {
            lock (this.storeLock)
            {
                obj.InfoObjectId = ++this.store.LastObjectId;
                InfoObjectAkin stored = obj.CopyWithoutRelations();
                stored.Relations = null;
                stored.ContextRelationId = 0;
                stored.ContextPath = null;
                this.IndexObject(stored);

                if (obj.Relations == null)
                {
                    obj.Relations = new List<Relation>();
                }

                if (obj.Relations.Count == 0 && obj.ObjectType == InfoObjectTypes.Topic)
                {
                    obj.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, obj, null, obj.CurrentValue, false, true));
                }

                foreach (Relation relation in obj.Relations)
                {
                    this.StoreRelation(relation, stored);
                }

                if (obj.Relations.Count > 0)
                {
                    obj.ContextRelationId = obj.Relations[0].RelationId;
                    obj.ContextPath = obj.Relations[0].ContextPath;
                }

                this.keywordsHaveChanged |= stored.KeyWords.Length > 0;
                this.storeChanged = true;
            }

            SearchIndexes.SearchIndexManager.AddObjectNames(obj);
        }

        /// <summary>
        /// A new e-mail address of the person or organisation, not stored yet (AddInfoObject stores
        /// it); with checkExisting, null when the owner already has the address (any case).
        /// </summary>
        public EmailAddressItem CreateNewEmailAddressItem(string address, InfoObjectAkin owner, bool checkExisting)
        {
            if (checkExisting && this.GetDetailsOf(owner, InfoObjectTypes.EmailAddress).Any(a => string.Equals(a.CurrentValue, address, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }

            EmailAddressItem item = new EmailAddressItem();
            item.CurrentValue = address;
            item.Relations.Add(new Relation(0, RelationTypes.BelongsTo, item, owner));
            return item;
        }

        /// <summary>
        /// Updates the stored object of obj's id: its name (and the paths of its relations and of
        /// everything below it) when updateName, its keyword tags when updateKeyWords, and with
        /// isItemToTopic an item becomes a topic. The to-do deadline is not kept by this store.
        /// </summary>
        public UpdateInfoObjectResult UpdateInfoObject(InfoObjectAkin obj, ToDoDeadlineTypes todoType = default(ToDoDeadlineTypes), bool updateName = true, bool isItemToTopic = false, bool updateKeyWords = false, bool flag6 = false)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (!this.objectsById.TryGetValue(obj.InfoObjectId, out stored))
                {
                    return new UpdateInfoObjectResult { Success = false, Message = "The object is not in the database." };
                }

                if (updateName && obj.CurrentValue != stored.CurrentValue)
                {
                    stored.CurrentValue = obj.CurrentValue;
                    foreach (Relation relation in this.SourceRelations(stored.InfoObjectId).Where(r => r.ContextPath != null))
                    {
                        int cut = relation.ContextPath.LastIndexOf('\\');
                        this.ChangeContextPath(relation, (cut < 0 ? string.Empty : relation.ContextPath.Substring(0, cut + 1)) + obj.CurrentValue);
                    }
                }

                if (updateKeyWords && obj.KeyWords != stored.KeyWords)
                {
                    stored.KeyWords = obj.KeyWords;
                    this.keywordsHaveChanged = true;
                }

                if (isItemToTopic && stored.ObjectType != InfoObjectTypes.Topic)
                {
                    stored.ObjectType = InfoObjectTypes.Topic;
                    foreach (RelationMemberOfTopic relation in this.SourceRelations(stored.InfoObjectId).OfType<RelationMemberOfTopic>())
                    {
                        relation.MemberIsTopic = true;
                    }
                }

                this.storeChanged = true;
                return new UpdateInfoObjectResult { Success = true };
            }
        }

        /// <summary>
        /// Makes source a member of the target topic (in target's context, or its first one). With
        /// doMove the source leaves the place of its context relation (its sub-topics and items move
        /// with it); otherwise a new membership is added, linked when isLinked, and with
        /// associateChildren a topic's members are added under the new place too.
        /// </summary>
        public AssociateMoveObjectResult AssociateObject(InfoObjectAkin source, InfoObjectAkin target, bool doMove, bool isLinked, bool associateChildren, bool flag6)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin storedSource, storedTarget;
                if (!this.objectsById.TryGetValue(source.InfoObjectId, out storedSource) || !this.objectsById.TryGetValue(target.InfoObjectId, out storedTarget))
                {
                    return new AssociateMoveObjectResult { Message = "The object or the topic is not in the database." };
                }

                Relation targetContext = this.ChooseContext(storedTarget.InfoObjectId, target.ContextRelationId, 0, false);
                if (storedTarget.ObjectType != InfoObjectTypes.Topic || targetContext == null)
                {
                    return new AssociateMoveObjectResult { Message = "The target is not a topic." };
                }

                if (this.IsAtOrBelow(targetContext, storedSource.InfoObjectId))
                {
                    return new AssociateMoveObjectResult { Message = "A topic cannot be placed under itself." };
                }

                Relation existing = this.SourceRelations(storedSource.InfoObjectId).FirstOrDefault(r => r.RelationType == RelationTypes.MemberOfTopic && r.ParentContextRelationId == targetContext.RelationId && r.TargetObjectId == storedTarget.InfoObjectId);
                if (existing != null)
                {
                    return new AssociateMoveObjectResult { Success = true, NewRelation = existing.Copy() };
                }

                Relation moved = doMove ? this.ChooseContext(storedSource.InfoObjectId, source.ContextRelationId, 0, false) : null;
                Relation result;
                if (moved != null && moved.RelationType == RelationTypes.MemberOfTopic)
                {
                    this.UnindexRelation(moved);
                    moved.TargetObjectId = storedTarget.InfoObjectId;
                    moved.ParentContextRelationId = targetContext.RelationId;
                    moved.IsLinked = isLinked;
                    this.IndexRelation(moved);
                    this.ChangeContextPath(moved, targetContext.ContextPath + "\\" + storedSource.CurrentValue);
                    result = moved;
                }
                else
                {
                    result = this.StoreRelation(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, storedSource, storedTarget, null, isLinked, false, targetContext.RelationId), storedSource);
                    if (associateChildren && moved == null)
                    {
                        Relation sourceContext = this.ChooseContext(storedSource.InfoObjectId, source.ContextRelationId, 0, false);
                        if (sourceContext != null && sourceContext != result)
                        {
                            this.CopyMembers(sourceContext, result);
                        }
                    }
                }

                this.storeChanged = true;
                return new AssociateMoveObjectResult { Success = true, NewRelation = result.Copy() };
            }
        }

        /// <summary>
        /// The topic of the id in the context asked for (see GetObjectByKeyOrId); null when the id
        /// is not a topic.
        /// </summary>
        public InfoObjectAkin GetTopicById(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations, bool flag6)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (!this.objectsById.TryGetValue(infoObjectId, out stored) || stored.ObjectType != InfoObjectTypes.Topic)
                {
                    return null;
                }

                return this.InContext(stored, this.ChooseContext(infoObjectId, contextRelationId, parentContextRelationId, isTargetOfRelation), tryPopulateRelations);
            }
        }

        /// <summary>
        /// The object of the id (or, with id 0, of the file path or mail entry id in key) in the
        /// context of contextRelationId: a relation of the object, or with isTargetOfRelation a
        /// relation whose target the object is (its context is then the relation placing it);
        /// otherwise its first relation. With tryPopulateRelations all its relations come along.
        /// </summary>
        public InfoObjectAkin GetObjectByKeyOrId(uint infoObjectId, string key, uint contextRelationId, bool isTargetOfRelation, bool tryPopulateRelations)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (infoObjectId == 0 || !this.objectsById.TryGetValue(infoObjectId, out stored))
                {
                    stored = infoObjectId == 0 ? this.FindByKey(key) : null;
                }

                return stored == null ? null : this.InContext(stored, this.ChooseContext(stored.InfoObjectId, contextRelationId, 0, isTargetOfRelation), tryPopulateRelations);
            }
        }

        /// <summary>
        /// The object of the file path, or when there is none or no path, of the mail entry id.
        /// </summary>
        public InfoObjectAkin GetAkinItem(string filePath, string outlookEntryId, bool tryPopulateRelations)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored = this.FindByKey(filePath) ?? this.FindByKey(outlookEntryId);
                return stored == null ? null : this.InContext(stored, this.ChooseContext(stored.InfoObjectId, 0, 0, false), tryPopulateRelations);
            }
        }

        /// <summary>
        /// The item of the file path (any case); a topic with that path only with includeTopics.
        /// </summary>
        public InfoObjectAkin GetItemBasedOnFilePath(string path, bool includeTopics, bool tryPopulateRelations)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (string.IsNullOrEmpty(path) || !this.objectsByFilePath.TryGetValue(path, out stored) || (!includeTopics && stored.ObjectType == InfoObjectTypes.Topic))
                {
                    return null;
                }

                return this.InContext(stored, this.ChooseContext(stored.InfoObjectId, 0, 0, false), tryPopulateRelations);
            }
        }

        /// <summary>
        /// The mail-client item of the entry id, with all its relations; null when unknown.
        /// </summary>
        public InfoObjectAkin GetOutlookItemBasedOnEntryId(string entryId)
        {
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (string.IsNullOrEmpty(entryId) || !this.objectsByEntryId.TryGetValue(entryId, out stored))
                {
                    return null;
                }

                return this.InContext(stored, this.ChooseContext(stored.InfoObjectId, 0, 0, false), true);
            }
        }

        /// <summary>
        /// The relation giving the object its context (see GetObjectByKeyOrId), or null.
        /// </summary>
        public Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId, bool isTargetOfRelation)
        {
            lock (this.storeLock)
            {
                Relation relation = this.ChooseContext(infoObjectId, contextRelationId, 0, isTargetOfRelation);
                return relation == null ? null : relation.Copy();
            }
        }

        /// <summary>
        /// The relations of the object, and with includeAsTarget also those whose target it is, by id.
        /// </summary>
        public ICollection<Relation> GetAllRelationsForObject(uint infoObjectId, bool includeAsTarget)
        {
            lock (this.storeLock)
            {
                IEnumerable<Relation> relations = this.SourceRelations(infoObjectId);
                if (includeAsTarget)
                {
                    relations = relations.Concat(this.Lookup(this.relationsByTarget, infoObjectId));
                }

                return relations.OrderBy(r => r.RelationId).Select(r => r.Copy()).ToList();
            }
        }

        /// <summary>
        /// The root topic above the relation, in the context of its root relation; null when the
        /// chain of relations does not reach a root topic.
        /// </summary>
        public InfoObjectAkin GetRootTopic(Relation relation, bool tryPopulateRelations)
        {
            lock (this.storeLock)
            {
                Relation current;
                if (!this.relationsById.TryGetValue(relation.RelationId, out current))
                {
                    current = relation;
                }

                HashSet<uint> seen = new HashSet<uint>();
                while (current != null && seen.Add(current.RelationId))
                {
                    if (current.TargetObjectId == 0)
                    {
                        InfoObjectAkin root;
                        return this.objectsById.TryGetValue(current.SourceObjectId, out root) ? this.InContext(root, current, tryPopulateRelations) : null;
                    }

                    Relation parent;
                    current = this.relationsById.TryGetValue(current.ParentContextRelationId, out parent) ? parent : this.ChooseContext(current.TargetObjectId, 0, 0, false);
                }

                return null;
            }
        }

        /// <summary>
        /// Members of the topic in its context (its first one when it has none): all, or with
        /// itemsOnly no sub-topics; by name, or with getCustomOrdering in the order they were added.
        /// With addTopicItemHybridAsSelfMember a topic that is also an item (it has a file path or
        /// mail entry id) comes first in its own list. newTopicInst is the topic as stored now.
        /// </summary>
        public ICollection<InfoObjectAkin> GetAllMembersOfTopic(InfoObjectAkin topic, bool getCustomOrdering, bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst, bool flag6)
        {
            newTopicInst = null;
            List<InfoObjectAkin> members = new List<InfoObjectAkin>();
            lock (this.storeLock)
            {
                InfoObjectAkin stored;
                if (!this.objectsById.TryGetValue(topic.InfoObjectId, out stored))
                {
                    return members;
                }

                Relation context = this.ChooseContext(stored.InfoObjectId, topic.ContextRelationId, 0, false);
                newTopicInst = this.InContext(stored, context, false);
                IEnumerable<Relation> relations = context == null ? Enumerable.Empty<Relation>() : this.Lookup(this.relationsByParent, context.RelationId).Where(r => r.TargetObjectId == stored.InfoObjectId);
                members.AddRange(this.MembersOf(relations, getCustomOrdering).Where(m => !itemsOnly || m.ObjectType != InfoObjectTypes.Topic));
                if (addTopicItemHybridAsSelfMember && (!string.IsNullOrEmpty(stored.FilePath) || !string.IsNullOrEmpty(stored.OutlookEntryId)))
                {
                    members.Insert(0, this.InContext(stored, context, false));
                }
            }

            return members;
        }

        /// <summary>
        /// Items that belong to no topic and to no person or organisation.
        /// </summary>
        public ICollection<InfoObjectAkin> GetNonCategorizedItems()
        {
            lock (this.storeLock)
            {
                return this.objectsById.Values.Where(o => o.ObjectType != InfoObjectTypes.Topic && !this.SourceRelations(o.InfoObjectId).Any())
                    .OrderBy(o => o.InfoObjectId).Select(o => this.InContext(o, null, false)).ToList();
            }
        }

        /// <summary>
        /// The topics of the ids (all topics when the list is null or empty), each in its first
        /// context; with rootTopicsOnly only root topics, in their root context.
        /// </summary>
        public IEnumerable<InfoObjectAkin> GetTopicsFiltered(ICollection<uint> idFilterList, bool rootTopicsOnly, bool flag)
        {
            lock (this.storeLock)
            {
                List<InfoObjectAkin> topics = new List<InfoObjectAkin>();
                foreach (InfoObjectAkin stored in this.objectsById.Values.Where(o => o.ObjectType == InfoObjectTypes.Topic && (idFilterList == null || idFilterList.Count == 0 || idFilterList.Contains(o.InfoObjectId))).OrderBy(o => o.InfoObjectId))
                {
                    Relation context = rootTopicsOnly ? this.SourceRelations(stored.InfoObjectId).FirstOrDefault(r => r.TargetObjectId == 0) : this.ChooseContext(stored.InfoObjectId, 0, 0, false);
                    if (!rootTopicsOnly || context != null)
                    {
                        topics.Add(this.InContext(stored, context, false));
                    }
                }

                return topics;
            }
        }

        /// <summary>
        /// Sub-topics placed under the relation parentContextRelationId (0: the root topics; 0 with a
        /// contextPath: under the relation of that path); by name, or with useCustomOrder in the
        /// order they were added.
        /// </summary>
        public ICollection<InfoObjectAkin> GetChildTopics(uint parentContextRelationId, bool useCustomOrder, string contextPath, bool flag)
        {
            lock (this.storeLock)
            {
                if (parentContextRelationId == 0 && !string.IsNullOrEmpty(contextPath))
                {
                    Relation parent = this.relationsById.Values.FirstOrDefault(r => r.RelationType == RelationTypes.MemberOfTopic && string.Equals(r.ContextPath, contextPath, StringComparison.OrdinalIgnoreCase));
                    if (parent == null)
                    {
                        return new List<InfoObjectAkin>();
                    }

                    parentContextRelationId = parent.RelationId;
                }

                IEnumerable<Relation> relations = this.Lookup(this.relationsByParent, parentContextRelationId)
                    .Where(r => r.RelationType == RelationTypes.MemberOfTopic && (parentContextRelationId != 0 || r.TargetObjectId == 0));
                return this.MembersOf(relations, useCustomOrder).Where(m => m.ObjectType == InfoObjectTypes.Topic).ToList();
            }
        }

        /// <summary>
        /// The addresses that belong to the person or organisation.
        /// </summary>
        public ICollection<InfoObjectAkin> GetAllAddressesForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            return this.GetDetailsOf(personOrOrg, InfoObjectTypes.Address);
        }

        /// <summary>
        /// The e-mail addresses that belong to the person or organisation.
        /// </summary>
        public ICollection<InfoObjectAkin> GetAllEmailAddressesForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            return this.GetDetailsOf(personOrOrg, InfoObjectTypes.EmailAddress);
        }

        /// <summary>
        /// The phone numbers that belong to the person or organisation.
        /// </summary>
        public ICollection<InfoObjectAkin> GetAllPhoneNumbersForPersonOrOrg(InfoObjectAkin personOrOrg, bool flag)
        {
            return this.GetDetailsOf(personOrOrg, InfoObjectTypes.PhoneNumber);
        }

        /// <summary>
        /// Records content-index document ids that no longer resolve to objects (each once).
        /// </summary>
        public void AddDeletedContentItems(List<uint> docIds)
        {
            lock (this.storeLock)
            {
                foreach (uint docId in docIds.Where(id => !this.store.DeletedContentDocIds.Contains(id)))
                {
                    this.store.DeletedContentDocIds.Add(docId);
                    this.storeChanged = true;
                }
            }
        }

        private static ObjectStore CreateStoreWithRootTopics()
        {
            ObjectStore fresh = new ObjectStore { Objects = new List<InfoObjectAkin>(), Relations = new List<Relation>(), RecentObjectIds = new List<uint>(), DeletedContentDocIds = new List<uint>() };
            for (int i = 0; i < RootTopicNames.Length; i++)
            {
                InfoObjectAkin topic = new InfoObjectAkin((uint)i + 1, RootTopicNames[i], null, null, string.Empty, InfoObjectTypes.Topic);
                topic.Relations = null;
                fresh.Objects.Add(topic);
                fresh.Relations.Add(new RelationMemberOfTopic((uint)i + 1, RelationTypes.MemberOfTopic, topic, null, topic.CurrentValue, false, true));
            }

            fresh.LastObjectId = LastRootTopicId;
            fresh.LastRelationId = (uint)RootTopicNames.Length;
            return fresh;
        }

        private static string KeyOf(InfoObjectAkin obj)
        {
            return !string.IsNullOrEmpty(obj.FilePath) ? obj.FilePath : (obj.OutlookEntryId ?? string.Empty);
        }

        private static string MergeKeyWords(string keyWords, string added)
        {
            List<string> tags = keyWords.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
            tags.AddRange(added.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0 && !tags.Contains(t, StringComparer.OrdinalIgnoreCase)));
            return string.Join(",", tags.Distinct(StringComparer.OrdinalIgnoreCase));
        }

        private static void WriteFile<T>(string path, T content)
        {
            Directory.CreateDirectory(GlobalsAkin.AkinDataDirectoryPath);
            string tempPath = path + ".tmp";
            using (FileStream stream = File.Create(tempPath))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, content);
            }

            File.Copy(tempPath, path, true);
            File.Delete(tempPath);
        }

        private static T ReadFile<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        private void LoadObjectStore()
        {
            lock (this.storeLock)
            {
                bool exists = File.Exists(this.StoreFilePath);
                this.IndexStore(exists ? ReadFile<ObjectStore>(this.StoreFilePath) : CreateStoreWithRootTopics());
                this.storeChanged = !exists;
            }

            this.SaveObjectStore();
        }

        private void SaveObjectStore()
        {
            lock (this.storeLock)
            {
                if (this.store == null || !this.storeChanged)
                {
                    return;
                }

                Interlocked.Increment(ref this.savesRunning);
                try
                {
                    WriteFile(this.StoreFilePath, this.CreateStoreSnapshot());
                    this.storeChanged = false;
                }
                finally
                {
                    Interlocked.Decrement(ref this.savesRunning);
                }
            }
        }

        private ObjectStore CreateStoreSnapshot()
        {
            return new ObjectStore
            {
                Objects = this.objectsById.Values.OrderBy(o => o.InfoObjectId).ToList(),
                Relations = this.relationsById.Values.OrderBy(r => r.RelationId).ToList(),
                RecentObjectIds = new List<uint>(this.store.RecentObjectIds),
                DeletedContentDocIds = new List<uint>(this.store.DeletedContentDocIds),
                LastObjectId = this.store.LastObjectId,
                LastRelationId = this.store.LastRelationId
            };
        }

        private void IndexStore(ObjectStore loaded)
        {
            this.store = loaded;
            this.objectsById = new Dictionary<uint, InfoObjectAkin>(loaded.Objects.Count);
            this.objectsByFilePath = new Dictionary<string, InfoObjectAkin>(StringComparer.OrdinalIgnoreCase);
            this.objectsByEntryId = new Dictionary<string, InfoObjectAkin>();
            this.relationsById = new Dictionary<uint, Relation>(loaded.Relations.Count);
            this.relationsBySource = new Dictionary<uint, List<Relation>>();
            this.relationsByTarget = new Dictionary<uint, List<Relation>>();
            this.relationsByParent = new Dictionary<uint, List<Relation>>();
            foreach (InfoObjectAkin obj in loaded.Objects)
            {
                this.IndexObject(obj);
            }

            foreach (Relation relation in loaded.Relations)
            {
                this.IndexRelation(relation);
            }

            loaded.Objects = null;
            loaded.Relations = null;
        }

        private void IndexObject(InfoObjectAkin obj)
        {
            this.objectsById.Add(obj.InfoObjectId, obj);
            if (!string.IsNullOrEmpty(obj.FilePath) && !this.objectsByFilePath.ContainsKey(obj.FilePath))
            {
                this.objectsByFilePath.Add(obj.FilePath, obj);
            }

            if (!string.IsNullOrEmpty(obj.OutlookEntryId) && !this.objectsByEntryId.ContainsKey(obj.OutlookEntryId))
            {
                this.objectsByEntryId.Add(obj.OutlookEntryId, obj);
            }
        }

        private void IndexRelation(Relation relation)
        {
            this.relationsById[relation.RelationId] = relation;
            AddToLookup(this.relationsBySource, relation.SourceObjectId, relation);
            AddToLookup(this.relationsByTarget, relation.TargetObjectId, relation);
            AddToLookup(this.relationsByParent, relation.ParentContextRelationId, relation);
        }

        private void UnindexRelation(Relation relation)
        {
            this.relationsById.Remove(relation.RelationId);
            this.relationsBySource[relation.SourceObjectId].Remove(relation);
            this.relationsByTarget[relation.TargetObjectId].Remove(relation);
            this.relationsByParent[relation.ParentContextRelationId].Remove(relation);
        }

        private static void AddToLookup(Dictionary<uint, List<Relation>> lookup, uint key, Relation relation)
        {
            List<Relation> list;
            if (!lookup.TryGetValue(key, out list))
            {
                list = new List<Relation>(1);
                lookup.Add(key, list);
            }

            list.Add(relation);
        }

        private IEnumerable<Relation> Lookup(Dictionary<uint, List<Relation>> lookup, uint key)
        {
            List<Relation> list;
            return lookup.TryGetValue(key, out list) ? list : Enumerable.Empty<Relation>();
        }

        private IEnumerable<Relation> SourceRelations(uint objectId)
        {
            return this.Lookup(this.relationsBySource, objectId);
        }

        /// <summary>
        /// Stores a copy of the relation with a new id and source as its source; a membership given
        /// without the context of its topic is placed in the topic's first context. Sets its path
        /// when missing (the path of the relation placing the target, else the target's name, then
        /// the source's name) and writes id, source and path back onto the given relation.
        /// </summary>
        private Relation StoreRelation(Relation relation, InfoObjectAkin source)
        {
            Relation stored = relation.Copy();
            stored.RelationId = ++this.store.LastRelationId;
            stored.SourceObjectId = source.InfoObjectId;
            RelationMemberOfTopic membership = stored as RelationMemberOfTopic;
            if (membership != null)
            {
                membership.MemberIsTopic = source.ObjectType == InfoObjectTypes.Topic;
            }

            Relation targetContext;
            if (stored.RelationType == RelationTypes.MemberOfTopic && stored.ParentContextRelationId == 0 && stored.TargetObjectId != 0
                && (targetContext = this.ChooseContext(stored.TargetObjectId, 0, 0, false)) != null)
            {
                stored.ParentContextRelationId = targetContext.RelationId;
            }

            if (string.IsNullOrEmpty(stored.ContextPath))
            {
                Relation parent;
                InfoObjectAkin target;
                string parentPath = this.relationsById.TryGetValue(stored.ParentContextRelationId, out parent) ? parent.ContextPath
                    : this.objectsById.TryGetValue(stored.TargetObjectId, out target) ? target.CurrentValue : null;
                stored.ContextPath = parentPath == null ? source.CurrentValue : parentPath + "\\" + source.CurrentValue;
            }

            this.IndexRelation(stored);
            relation.RelationId = stored.RelationId;
            relation.SourceObjectId = stored.SourceObjectId;
            relation.ContextPath = stored.ContextPath;
            return stored;
        }

        /// <summary>
        /// Sets the path of the relation and replaces the old path at the start of the paths of
        /// everything placed below it.
        /// </summary>
        private void ChangeContextPath(Relation relation, string newPath)
        {
            string oldPrefix = relation.ContextPath + "\\";
            relation.ContextPath = newPath;
            foreach (Relation below in this.relationsById.Values.Where(r => r.ContextPath != null && r.ContextPath.StartsWith(oldPrefix, StringComparison.Ordinal) && this.IsAtOrBelow(r, 0, relation.RelationId)))
            {
                below.ContextPath = newPath + "\\" + below.ContextPath.Substring(oldPrefix.Length);
            }
        }

        /// <summary>
        /// True when the relation is the one of ancestorRelationId or placed below it, or its chain
        /// passes an object of the id ancestorObjectId.
        /// </summary>
        private bool IsAtOrBelow(Relation relation, uint ancestorObjectId, uint ancestorRelationId = 0)
        {
            HashSet<uint> seen = new HashSet<uint>();
            Relation current = relation;
            while (current != null && seen.Add(current.RelationId))
            {
                if ((ancestorRelationId != 0 && current.RelationId == ancestorRelationId) || (ancestorObjectId != 0 && current.SourceObjectId == ancestorObjectId))
                {
                    return true;
                }

                Relation parent;
                current = this.relationsById.TryGetValue(current.ParentContextRelationId, out parent) ? parent : null;
            }

            return false;
        }

        /// <summary>
        /// Adds under the relation "to" a membership for each member placed under "from", and so on down.
        /// </summary>
        private void CopyMembers(Relation from, Relation to)
        {
            foreach (Relation member in this.Lookup(this.relationsByParent, from.RelationId).Where(r => r.RelationType == RelationTypes.MemberOfTopic).ToList())
            {
                InfoObjectAkin memberObject = this.objectsById[member.SourceObjectId];
                Relation copy = this.StoreRelation(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, memberObject, this.objectsById[to.SourceObjectId], null, member.IsLinked, false, to.RelationId), memberObject);
                this.CopyMembers(member, copy);
            }
        }

        /// <summary>
        /// The context relation of the object: contextRelationId when it is one of the object's
        /// relations, or with isTargetOfRelation the relation placing the object when contextRelationId
        /// has the object as target; else its relation under parentContextRelationId; else its first.
        /// </summary>
        private Relation ChooseContext(uint objectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation)
        {
            Relation relation, parent;
            if (contextRelationId != 0 && this.relationsById.TryGetValue(contextRelationId, out relation))
            {
                if (relation.SourceObjectId == objectId)
                {
                    return relation;
                }

                if (isTargetOfRelation && relation.TargetObjectId == objectId && this.relationsById.TryGetValue(relation.ParentContextRelationId, out parent) && parent.SourceObjectId == objectId)
                {
                    return parent;
                }
            }

            List<Relation> own = this.SourceRelations(objectId).ToList();
            return (parentContextRelationId != 0 ? own.FirstOrDefault(r => r.ParentContextRelationId == parentContextRelationId) : null) ?? own.FirstOrDefault();
        }

        /// <summary>
        /// A copy of the stored object in the context of the relation (may be null), with all its
        /// relations when populateRelations, else with the context relation only.
        /// </summary>
        private InfoObjectAkin InContext(InfoObjectAkin stored, Relation context, bool populateRelations)
        {
            InfoObjectAkin copy = stored.CopyWithoutRelations();
            copy.ContextRelationId = context == null ? 0 : context.RelationId;
            copy.ContextPath = context == null ? null : context.ContextPath;
            copy.Relations.AddRange(populateRelations ? this.SourceRelations(stored.InfoObjectId).Select(r => r.Copy()) : context == null ? Enumerable.Empty<Relation>() : new[] { context.Copy() });
            return copy;
        }

        private IEnumerable<InfoObjectAkin> MembersOf(IEnumerable<Relation> relations, bool inOrderAdded)
        {
            IEnumerable<InfoObjectAkin> members = relations.OrderBy(r => r.RelationId).Select(r => this.InContext(this.objectsById[r.SourceObjectId], r, false));
            return inOrderAdded ? members : members.OrderBy(m => m.CurrentValue, StringComparer.CurrentCultureIgnoreCase);
        }

        private List<InfoObjectAkin> GetDetailsOf(InfoObjectAkin owner, InfoObjectTypes type)
        {
            lock (this.storeLock)
            {
                return this.Lookup(this.relationsByTarget, owner.InfoObjectId)
                    .Where(r => r.RelationType == RelationTypes.BelongsTo && this.objectsById[r.SourceObjectId].ObjectType == type)
                    .OrderBy(r => r.RelationId).Select(r => this.InContext(this.objectsById[r.SourceObjectId], r, false)).ToList();
            }
        }

        private InfoObjectAkin FindByKey(string key)
        {
            InfoObjectAkin found = null;
            if (!string.IsNullOrEmpty(key) && !this.objectsByFilePath.TryGetValue(key, out found))
            {
                this.objectsByEntryId.TryGetValue(key, out found);
            }

            return found;
        }

        /// <summary>
        /// True when the object of the entry's id is still the object the entry was written for.
        /// </summary>
        private bool IsIntact(KeywordAssociation association)
        {
            InfoObjectAkin stored;
            return this.objectsById.TryGetValue(association.ObjectId, out stored)
                && (string.IsNullOrEmpty(association.ObjectKey) ? stored.CurrentValue == association.ObjectValue : KeyOf(stored) == association.ObjectKey);
        }

        private List<KeywordAssociation> ReadKeywordAssociations()
        {
            List<KeywordAssociation> repaired = this.repairedKeywordAssociations;
            if (repaired != null)
            {
                return repaired;
            }

            return File.Exists(this.KeywordsFilePath) ? ReadFile<List<KeywordAssociation>>(this.KeywordsFilePath) : new List<KeywordAssociation>();
        }
    }
}
