using System.Runtime.Serialization;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// One row of the settings database: a key, an optional secondary key and a text value.
    /// </summary>
    [DataContract]
    public class DatabaseSetting
    {
        /// <summary>
        /// Creates an empty row (used by serialization).
        /// </summary>
        public DatabaseSetting()
        {
        }

        /// <summary>
        /// Creates a row with the given key, value and secondary key (may be null).
        /// </summary>
        public DatabaseSetting(string key, string value, string secondaryKey)
        {
            this.Key = key;
            this.Value = value;
            this.SecondaryKey = secondaryKey;
        }

        /// <summary>
        /// The name of the setting; several rows may share it.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// The text value; booleans are stored as "TRUE"/"FALSE", numbers as digits.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Tells apart rows of the same key (e.g. "My Documents" under FileDirectoryToWatch); null when unused.
        /// </summary>
        [DataMember]
        public string SecondaryKey { get; set; }
    }
}
