using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DorneRix.Akin.SearchMatch
{
    /// <summary>
    ///   A set of word relations (a word and the words related to it) of one owner, such as the
    ///   user's own set kept in WordRelationsUser.akn.
    /// </summary>
    public class LanguageReferenceGeneric
    {
        private const string Header = "AkinWordRelations";
        private readonly Dictionary<string, List<string>> wordRelations = new Dictionary<string, List<string>>();
        private readonly string name;
        private readonly string type;
        private readonly GeoLinguisticCulture culture;

        /// <summary>
        ///   Loads the set from a readable stream; a stream that cannot be read starts a new, empty
        ///   set of the user's culture, to be written with SerializeReferenceSet.
        /// </summary>
        public LanguageReferenceGeneric(Stream stream, string name, string type, GeoLinguisticCulture culture, bool leaveOpen)
        {
            this.name = name;
            this.type = type;
            this.culture = culture;

            if (stream.CanRead)
            {
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                string line = reader.ReadLine();
                if (line != null && line.StartsWith(Header))
                {
                    // The next line is the culture the set was written for; the rest are relations.
                    string cultureName = reader.ReadLine();
                    if (!string.IsNullOrEmpty(cultureName))
                    {
                        culture.Name = cultureName;
                    }
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 2)
                        {
                            wordRelations[parts[0]] = new List<string>(parts[1].Split(','));
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Writes the set: a header line with owner, type and timestamp, the culture, then one line
        ///   per word ("word TAB related,related").
        /// </summary>
        public void SerializeReferenceSet(Stream stream, string timestamp)
        {
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            writer.WriteLine("{0}\t{1}\t{2}\t{3}", Header, name, type, timestamp);
            writer.WriteLine(culture.Name);
            foreach (KeyValuePair<string, List<string>> relation in wordRelations)
            {
                writer.WriteLine("{0}\t{1}", relation.Key, string.Join(",", relation.Value));
            }
            writer.Flush();
        }
    }
}
