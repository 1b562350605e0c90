using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using DorneRix.Akin.Engine.SearchIndexes;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// The one object of the store: a topic or an item (file, web favourite, e-mail, contact, ...).
    /// An object seen through one of its relations carries that relation's id and path as its context.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EmailItemAkin))]
    [KnownType(typeof(TaskItem))]
    [KnownType(typeof(NoteItem))]
    [KnownType(typeof(EventItem))]
    [KnownType(typeof(PersonItem))]
    [KnownType(typeof(OrganizationItem))]
    [KnownType(typeof(EmailAddressItem))]
    public class InfoObjectAkin : InfoValueString
    {
        private string keyWords = string.Empty;

        /// <summary>
        /// Creates an empty object with no relations.
        /// </summary>
        public InfoObjectAkin()
        {
            this.Relations = new List<Relation>();
        }

        /// <summary>
        /// Creates an object with its id (0 for a new one), value, file path, mail entry id, keywords and type.
        /// </summary>
        public InfoObjectAkin(uint infoObjectId, string value, string filePath, string outlookEntryId, string keyWords, InfoObjectTypes objectType)
            : this()
        {
            this.InfoObjectId = infoObjectId;
            this.CurrentValue = value;
            this.FilePath = filePath;
            this.OutlookEntryId = outlookEntryId;
            this.KeyWords = keyWords;
            this.ObjectType = objectType;
        }

        /// <summary>
        /// The object's id (0 until stored); it is also the document id in the content index.
        /// </summary>
        [DataMember]
        public uint InfoObjectId { get; set; }

        /// <summary>
        /// Topic or kind of item.
        /// </summary>
        [DataMember]
        public InfoObjectTypes ObjectType { get; set; }

        /// <summary>
        /// Id of the relation through which the object was fetched (0 when none).
        /// </summary>
        [DataMember]
        public uint ContextRelationId { get; internal set; }

        /// <summary>
        /// Path of that relation: the topic names from the root down to this object, '\'-separated.
        /// </summary>
        [DataMember]
        public string ContextPath { get; internal set; }

        /// <summary>
        /// Relations of the object: its context relation, or all of them when asked for.
        /// </summary>
        [DataMember]
        public List<Relation> Relations { get; set; }

        /// <summary>
        /// Full path of a file item (or address of a web favourite); null for other objects.
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        /// <summary>
        /// Entry id of a mail-client item (contact, task, note, event, e-mail); null for other objects.
        /// </summary>
        [DataMember]
        public string OutlookEntryId { get; set; }

        /// <summary>
        /// True for e-mail items.
        /// </summary>
        [DataMember]
        public bool IsEmail { get; set; }

        /// <summary>
        /// Keyword tags, comma-separated; empty when there are none.
        /// </summary>
        [DataMember]
        public string KeyWords
        {
            get { return this.keyWords ?? string.Empty; }
            set { this.keyWords = value; }
        }

        /// <summary>
        /// True when the object was found by the content search.
        /// </summary>
        public bool IsContentSearchResult { get; set; }

        /// <summary>
        /// The content-search hit that found the object.
        /// </summary>
        public FuzzyContentSearchScoredDoc FuzzyScoredContentDoc { get; set; }

        /// <summary>
        /// The information types of the object, for the search filters.
        /// </summary>
        public InformationTypesSpecification GeneralItemTypes
        {
            get
            {
                InformationTypesSpecification types = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
                switch (this.ObjectType)
                {
                    case InfoObjectTypes.Topic:
                        types.SetType(GlobalsAkin.TopicOnly);
                        break;
                    case InfoObjectTypes.Person:
                        types.SetType(GlobalsAkin.Person);
                        break;
                    case InfoObjectTypes.Organization:
                        types.SetType(GlobalsAkin.Organization);
                        break;
                    case InfoObjectTypes.Email:
                        types.SetType(GlobalsAkin.Email);
                        types.SetType(GlobalsAkin.Item);
                        break;
                    case InfoObjectTypes.CalendarEvent:
                        types.SetType(GlobalsAkin.CalendarItem);
                        types.SetType(GlobalsAkin.Event);
                        types.SetType(GlobalsAkin.Item);
                        break;
                    default:
                        types.SetType(GlobalsAkin.Item);
                        break;
                }

                return types;
            }
        }

        /// <summary>
        /// Extension of the file path, upper case without the dot ("PDF"); empty when there is none.
        /// </summary>
        public string FileExtension
        {
            get { return string.IsNullOrEmpty(this.FilePath) ? string.Empty : Path.GetExtension(this.FilePath).TrimStart('.').ToUpperInvariant(); }
        }

        /// <summary>
        /// A copy of the object without relations (strings are shared, they do not change in place).
        /// </summary>
        internal InfoObjectAkin CopyWithoutRelations()
        {
            InfoObjectAkin copy = (InfoObjectAkin)this.MemberwiseClone();
            copy.Relations = new List<Relation>();
            copy.IsContentSearchResult = false;
            copy.FuzzyScoredContentDoc = null;
            return copy;
        }
    }
}
