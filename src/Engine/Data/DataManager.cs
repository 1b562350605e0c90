using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    public class DataManager
    {
        public static DataManager Instance { get { throw new NotImplementedException(); } }

        public bool DataSuccessfullyLoadedIntoMemory { get { throw new NotImplementedException(); } }

        public bool SavingDatabase { get { throw new NotImplementedException(); } }

        public Action ExitAppNowSignalUICallback { get; set; }

        public void FinalizeApplicationShutdown(bool displayedSavingScreen, bool tempBlockedOperation)
        {
            throw new NotImplementedException();
        }

        public SettingsCore CoreSettings { get { throw new NotImplementedException(); } }

        public DatabaseSetting GetFirstDatabaseSettingsForKey(string key)
        {
            throw new NotImplementedException();
        }

        public ICollection<DatabaseSetting> GetDatabaseSettingsForKey(string key)
        {
            throw new NotImplementedException();
        }

        public DatabaseSetting GetDatabaseSettingHavingValueOrSecondaryKey(string key, string value, string secondaryKey)
        {
            throw new NotImplementedException();
        }

        public void WriteDatabaseSettingValueToKey(string key, string value)
        {
            throw new NotImplementedException();
        }

        public void WriteDatabaseSettingForSpecificKeyAndSecondaryKey(string key, string value, string secondaryKey)
        {
            throw new NotImplementedException();
        }

        public void SaveDatabaseSettings()
        {
            throw new NotImplementedException();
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
