using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   Owns the search indexes: the content index, the index of e-mail senders and receivers, and the
    ///   index of person names (first and last names of the persons stored). They are kept in files of
    ///   the data folder: LoadIndexes reads them, SaveIndexes writes them.
    /// </summary>
    public static class SearchIndexManager
    {
        private const string ContentIndexFileName = "ContentIndex.akn";
        private const string EmailSenderReceiverIndexFileName = "EmailSenderReceiverIndex.akn";
        private const string PersonNamesFileName = "PersonNamesIndex.akn";
        private const string PersonNamesHeader = "AkinPersonNames";
        private const int NamePartCandidates = 100;
        private const double MinNamePartSimilarity = 0.5;
        private const int MaxNamePartsFound = 20;

        private static readonly Regex mailboxMarkerRegex = new Regex(@"\[(?:From|To|Cc):([^\]]*)", RegexOptions.IgnoreCase);
        private static readonly object sync = new object();
        private static FuzzyContentIndex contentIndex;
        private static SimilarValuesIndex emailSenderReceiverIndex = new SimilarValuesIndex();
        private static SimilarValuesIndex firstNamesIndex = new SimilarValuesIndex();
        private static SimilarValuesIndex lastNamesIndex = new SimilarValuesIndex();
        private static Dictionary<uint, string> personNames = new Dictionary<uint, string>();

        /// <summary>
        ///   The live content index; null until LoadIndexes has run.
        /// </summary>
        public static FuzzyContentIndex ContentIndex
        {
            get { return contentIndex; }
        }

        /// <summary>
        ///   The mailbox values (names and addresses of e-mail senders and receivers) with the ids of their e-mails.
        /// </summary>
        public static SimilarValuesIndex EmailSenderReceiverSearchIndex
        {
            get { return emailSenderReceiverIndex; }
        }

        /// <summary>
        ///   Tells whether a content document (by id) passes the exclude and include filters of a
        ///   content search; the data layer, which knows the documents' types, sets it. While it is
        ///   null the content search does not filter (the caller filters the objects it resolves).
        /// </summary>
        public static Func<uint, SearchFilter, SearchFilter, bool> ContentDocumentFilter { get; set; }

        /// <summary>
        ///   Reads the indexes from the data folder (GlobalsAkin.AkinDataDirectoryPath); a missing
        ///   file gives an empty index, the content index then with the options in ContentIndexSettings.
        /// </summary>
        public static void LoadIndexes()
        {
            string folder = GlobalsAkin.AkinDataDirectoryPath;
            FuzzyContentIndex content = FuzzyContentIndex.Load(Path.Combine(folder, ContentIndexFileName));
            SimilarValuesIndex emails = SimilarValuesIndex.Load(Path.Combine(folder, EmailSenderReceiverIndexFileName));
            string personNamesPath = Path.Combine(folder, PersonNamesFileName);
            string[] lines = File.Exists(personNamesPath) ? File.ReadAllLines(personNamesPath, Encoding.UTF8) : new string[0];

            lock (sync)
            {
                contentIndex = content;
                emailSenderReceiverIndex = emails;
                firstNamesIndex = new SimilarValuesIndex();
                lastNamesIndex = new SimilarValuesIndex();
                personNames = new Dictionary<uint, string>();
                if (lines.Length > 0 && lines[0] == PersonNamesHeader)
                {
                    foreach (string line in lines.Skip(1))
                    {
                        int tab = line.IndexOf('\t');
                        AddPersonNameUnlocked(uint.Parse(line.Substring(0, tab), CultureInfo.InvariantCulture), line.Substring(tab + 1));
                    }
                }
            }
        }

        /// <summary>
        ///   Writes the indexes to the data folder (the content index only once loaded).
        /// </summary>
        public static void SaveIndexes()
        {
            string folder = GlobalsAkin.AkinDataDirectoryPath;
            FuzzyContentIndex content = contentIndex;
            if (content != null)
            {
                content.Save(Path.Combine(folder, ContentIndexFileName));
            }
            emailSenderReceiverIndex.Save(Path.Combine(folder, EmailSenderReceiverIndexFileName));
            lock (sync)
            {
                using (StreamWriter writer = new StreamWriter(Path.Combine(folder, PersonNamesFileName), false, new UTF8Encoding(false)))
                {
                    writer.WriteLine(PersonNamesHeader);
                    foreach (KeyValuePair<uint, string> person in personNames)
                    {
                        writer.WriteLine("{0}\t{1}", person.Key, person.Value);
                    }
                }
            }
        }

        /// <summary>
        ///   Replaces the content index by an empty one with the options now in ContentIndexSettings
        ///   (a full rebuild).
        /// </summary>
        public static void ResetContentIndex()
        {
            contentIndex = new FuzzyContentIndex();
        }

        /// <summary>
        ///   Adds the name of a stored person: "First [Middle] Last" or "Last, First".
        /// </summary>
        public static void AddPersonName(uint personId, string fullName)
        {
            lock (sync)
            {
                AddPersonNameUnlocked(personId, fullName);
            }
        }

        /// <summary>
        ///   Adds what an object gives the name indexes: a person's name to the person names; an
        ///   e-mail's senders and receivers (each value, ';'-separated, of its "[From: ...]", "[To: ...]"
        ///   and "[Cc: ...]" markers; "Name &lt;address&gt;" as the name and the address) to the e-mail index.
        /// </summary>
        public static void AddObjectNames(InfoObjectAkin obj)
        {
            if (obj.ObjectType == InfoObjectTypes.Person)
            {
                AddPersonName(obj.InfoObjectId, obj.CurrentValue);
            }
            else if (obj.IsEmail && !string.IsNullOrEmpty(obj.CurrentValue))
            {
                foreach (Match marker in mailboxMarkerRegex.Matches(obj.CurrentValue))
                {
                    foreach (string mailbox in marker.Groups[1].Value.Split(';'))
                    {
                        int open = mailbox.IndexOf('<');
                        emailSenderReceiverIndex.AddValue(open < 0 ? mailbox : mailbox.Substring(0, open).Trim().Trim('"', '\''), obj.InfoObjectId);
                        if (open >= 0)
                        {
                            emailSenderReceiverIndex.AddValue(mailbox.Substring(open + 1).TrimEnd().TrimEnd('>'), obj.InfoObjectId);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Looks up the words of text (split at spaces, commas and periods) among the known name
        ///   parts: the first word among first names into fullOrFirstNames, the last word (the same
        ///   word when there is only one) among last names into namePartsOrLastNames, most similar first.
        /// </summary>
        public static PersonNamePartSearchResultInfo FindSimilarPersonNames(string text, List<ClusterItemPersonNameEvaluation> fullOrFirstNames, List<ClusterItemPersonNameEvaluation> namePartsOrLastNames)
        {
            string[] tokens = (text ?? string.Empty).Split(new char[] { ' ', ',', '.' }, StringSplitOptions.RemoveEmptyEntries);
            PersonNamePartSearchResultInfo info = new PersonNamePartSearchResultInfo(tokens.Length);
            if (tokens.Length > 0)
            {
                SimilarValuesIndex firstNames;
                SimilarValuesIndex lastNames;
                lock (sync)
                {
                    firstNames = firstNamesIndex;
                    lastNames = lastNamesIndex;
                }
                AddSimilarNameParts(firstNames, tokens[0], fullOrFirstNames, info);
                AddSimilarNameParts(lastNames, tokens[tokens.Length - 1], namePartsOrLastNames, info);
            }
            return info;
        }

        /// <summary>
        ///   The full names of the known persons whose first name is among firstNames and last name
        ///   among lastNames, best first (score: the mean of the two parts' similarities).
        /// </summary>
        public static IEnumerable<ClusterItemPersonNameEvaluation> GetPersonNameSuggestionsFromSimilarNamePartsFound(List<ClusterItemPersonNameEvaluation> firstNames, List<ClusterItemPersonNameEvaluation> lastNames)
        {
            Dictionary<string, ClusterItemPersonNameEvaluation> byName = new Dictionary<string, ClusterItemPersonNameEvaluation>();
            lock (sync)
            {
                foreach (ClusterItemPersonNameEvaluation first in firstNames)
                {
                    foreach (ClusterItemPersonNameEvaluation last in lastNames)
                    {
                        double score = (first.Score + last.Score) / 2;
                        foreach (uint personId in first.PersonIds.Where(last.PersonIds.Contains))
                        {
                            string name = personNames[personId];
                            ClusterItemPersonNameEvaluation known;
                            if (!byName.TryGetValue(name.ToUpperInvariant(), out known) || known.Score < score)
                            {
                                byName[name.ToUpperInvariant()] = new ClusterItemPersonNameEvaluation(name, score, new HashSet<uint> { personId });
                            }
                        }
                    }
                }
            }
            return byName.Values.OrderByDescending(s => s.Score).ThenBy(s => s.NameFound, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        ///   Searches the content index (see FuzzyContentIndex.Search) for text: hits in descending
        ///   score, filtered through ContentDocumentFilter when a filter is given and that is set;
        ///   empty while there is no content index.
        /// </summary>
        public static ICollection<FuzzyContentSearchScoredDoc> SearchContentIndex(string text, SearchFilter exclude, SearchFilter include, int skip, int max, bool proximity)
        {
            FuzzyContentIndex index = contentIndex;
            if (index == null)
            {
                return new List<FuzzyContentSearchScoredDoc>();
            }
            Func<uint, SearchFilter, SearchFilter, bool> filter = ContentDocumentFilter;
            Func<uint, bool> accept = null;
            if (filter != null && (exclude != null || include != null))
            {
                accept = docId => filter(docId, exclude, include);
            }
            return index.Search(text, skip, max, proximity, accept);
        }

        private static void AddPersonNameUnlocked(uint personId, string fullName)
        {
            string name = (fullName ?? string.Empty).Trim().Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            if (name.Length == 0)
            {
                return;
            }

            string firstName;
            string lastName = null;
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                lastName = name.Substring(0, comma).Trim();
                firstName = name.Substring(comma + 1).Trim().Split(' ')[0];
            }
            else
            {
                string[] words = name.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                firstName = words.Length > 0 ? words[0] : string.Empty;
                if (words.Length > 1)
                {
                    lastName = words[words.Length - 1];
                }
            }
            personNames[personId] = name;
            firstNamesIndex.AddValue(firstName, personId);
            if (!string.IsNullOrEmpty(lastName))
            {
                lastNamesIndex.AddValue(lastName, personId);
            }
        }

        private static void AddSimilarNameParts(SimilarValuesIndex index, string token, List<ClusterItemPersonNameEvaluation> found, PersonNamePartSearchResultInfo info)
        {
            foreach (ClusterItemGenericEvaluation part in index.FindSimilar(token, NamePartCandidates, MinNamePartSimilarity, MaxNamePartsFound))
            {
                double similarity = part.CompareResult.Similarity;
                found.Add(new ClusterItemPersonNameEvaluation(part.OriginalTextualValue, similarity, index.GetIds(part.OriginalTextualValue)));
                if (similarity >= 1)
                {
                    info.ExactFound = true;
                }
                if (similarity > info.HighestScoreFound)
                {
                    info.HighestScoreFound = similarity;
                    info.HighestScoringName = part.OriginalTextualValue;
                }
            }
        }
    }
}
