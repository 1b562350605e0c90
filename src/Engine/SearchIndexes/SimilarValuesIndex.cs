using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DorneRix.Akin.CommonAnalytics.Compare;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   An index of short values (mailbox names and addresses, name parts), each with the ids of the
    ///   objects that have it, searched for values similar to a text.
    /// </summary>
    public class SimilarValuesIndex
    {
        private const string FileHeader = "AkinSimilarValuesIndex";
        private readonly object sync = new object();

        // Values by their key (upper case, single spaces); values by the letter pairs of their key.
        private readonly Dictionary<string, IndexedValue> values = new Dictionary<string, IndexedValue>();
        private readonly Dictionary<string, HashSet<string>> bigrams = new Dictionary<string, HashSet<string>>();

        /// <summary>
        ///   Adds the value for the object id; the same value (in any case) keeps the first spelling added.
        /// </summary>
        public void AddValue(string value, uint id)
        {
            string key = GetKey(value);
            if (key.Length == 0)
            {
                return;
            }

            lock (sync)
            {
                IndexedValue indexed;
                if (!values.TryGetValue(key, out indexed))
                {
                    indexed = new IndexedValue(value.Trim().Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
                    values.Add(key, indexed);
                    foreach (string bigram in GetBigrams(key))
                    {
                        HashSet<string> keys;
                        if (!bigrams.TryGetValue(bigram, out keys))
                        {
                            keys = new HashSet<string>();
                            bigrams.Add(bigram, keys);
                        }
                        keys.Add(key);
                    }
                }
                indexed.Ids.Add(id);
            }
        }

        /// <summary>
        ///   The values similar to value.StartOrPreviousValue, most similar first: of the maxCandidates
        ///   values sharing the most letter pairs with it, those at least minSimilarity alike, at most maxResults.
        /// </summary>
        public SearchResultGeneric SearchForSimilarValues(InfoValueString value, int maxCandidates, float minSimilarity, int maxResults)
        {
            SearchResultGeneric result = new SearchResultGeneric();
            result.ResultItems.AddRange(FindSimilar(value.StartOrPreviousValue, maxCandidates, minSimilarity, maxResults));
            return result;
        }

        /// <summary>
        ///   Writes the values and their ids to the file, one value a line.
        /// </summary>
        internal void Save(string filePath)
        {
            lock (sync)
            {
                using (StreamWriter writer = new StreamWriter(filePath, false, new UTF8Encoding(false)))
                {
                    writer.WriteLine(FileHeader);
                    foreach (IndexedValue indexed in values.Values)
                    {
                        writer.WriteLine("{0}\t{1}", indexed.Value, string.Join(",", indexed.Ids));
                    }
                }
            }
        }

        /// <summary>
        ///   Reads an index written by Save; a missing file, or one that is not such an index, gives an empty index.
        /// </summary>
        internal static SimilarValuesIndex Load(string filePath)
        {
            SimilarValuesIndex index = new SimilarValuesIndex();
            if (File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath, Encoding.UTF8);
                if (lines.Length > 0 && lines[0] == FileHeader)
                {
                    foreach (string line in lines.Skip(1))
                    {
                        string[] fields = line.Split('\t');
                        foreach (string id in fields[1].Split(','))
                        {
                            index.AddValue(fields[0], uint.Parse(id, CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            return index;
        }

        /// <summary>
        ///   The similar values with their similarity: the larger of AkinStringComparer's similarity
        ///   and, when the value starts with the text, 0.5 plus half the share of the value typed.
        /// </summary>
        internal List<ClusterItemGenericEvaluation> FindSimilar(string text, int maxCandidates, double minSimilarity, int maxResults)
        {
            string queryKey = GetKey(text);
            List<ClusterItemGenericEvaluation> found = new List<ClusterItemGenericEvaluation>();
            if (queryKey.Length == 0)
            {
                return found;
            }

            List<string> queryBigrams = GetBigrams(queryKey);
            List<KeyValuePair<string, IndexedValue>> candidates;
            lock (sync)
            {
                Dictionary<string, int> shared = new Dictionary<string, int>();
                foreach (string bigram in queryBigrams)
                {
                    HashSet<string> keys;
                    if (bigrams.TryGetValue(bigram, out keys))
                    {
                        foreach (string key in keys)
                        {
                            int count;
                            shared.TryGetValue(key, out count);
                            shared[key] = count + 1;
                        }
                    }
                }
                IEnumerable<string> ranked = shared.OrderByDescending(s => 2.0 * s.Value / (queryBigrams.Count + s.Key.Length + 1)).ThenBy(s => s.Key).Select(s => s.Key);
                if (maxCandidates > 0)
                {
                    ranked = ranked.Take(maxCandidates);
                }
                candidates = ranked.Select(k => new KeyValuePair<string, IndexedValue>(k, values[k])).ToList();
            }

            foreach (KeyValuePair<string, IndexedValue> candidate in candidates)
            {
                GenericStringCompareResult compare = new GenericStringCompareResult();
                AkinStringComparer.CompareStrings(queryKey, candidate.Key, true, compare);
                if (candidate.Key.StartsWith(queryKey, StringComparison.Ordinal))
                {
                    compare.Similarity = Math.Max(compare.Similarity, 0.5 + 0.5 * queryKey.Length / candidate.Key.Length);
                }
                if (compare.Similarity >= minSimilarity)
                {
                    found.Add(new ClusterItemGenericEvaluation(candidate.Value.Ids.Min(), candidate.Value.Value, compare));
                }
            }
            found = found.OrderByDescending(f => f.CompareResult.Similarity).ThenBy(f => f.OriginalTextualValue, StringComparer.Ordinal).ToList();
            return maxResults > 0 && found.Count > maxResults ? found.GetRange(0, maxResults) : found;
        }

        /// <summary>
        ///   The ids of the objects having the value (in any case); empty when it is not indexed.
        /// </summary>
        internal HashSet<uint> GetIds(string value)
        {
            lock (sync)
            {
                IndexedValue indexed;
                return values.TryGetValue(GetKey(value), out indexed) ? new HashSet<uint>(indexed.Ids) : new HashSet<uint>();
            }
        }

        private static string GetKey(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty
                : string.Join(" ", value.ToUpperInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        }

        // Letter pairs of the key with a space before and after, so that a value's start is a pair too.
        private static List<string> GetBigrams(string key)
        {
            string padded = " " + key + " ";
            HashSet<string> pairs = new HashSet<string>();
            for (int i = 0; i < padded.Length - 1; i++)
            {
                pairs.Add(padded.Substring(i, 2));
            }
            return pairs.ToList();
        }

        private class IndexedValue
        {
            public readonly HashSet<uint> Ids = new HashSet<uint>();
            public readonly string Value;

            public IndexedValue(string value)
            {
                Value = value;
            }
        }
    }
}
