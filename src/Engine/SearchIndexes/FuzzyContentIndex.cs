using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DorneRix.Akin.CommonAnalytics.Compare;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   The content index: for each document (an item id) its most frequent terms, with their weight
    ///   and, unless proximity is ignored, their first positions; searched with fuzzy term matching.
    /// </summary>
    public class FuzzyContentIndex
    {
        private const string FileHeader = "AkinContentIndex";
        private const double MinTermSimilarity = 0.75;
        private const int MaxPositionsPerTerm = 8;
        private const int ProximityWindow = 5;
        private static readonly HashSet<string> stopWords = new HashSet<string>(("A AN AND ARE AS AT BE BY FOR FROM HAS HAVE IN IS IT ITS OF ON OR " +
            "THAT THE THIS TO WAS WERE WILL WITH").Split(' '));

        private readonly object sync = new object();
        private readonly Dictionary<uint, Dictionary<string, IndexedTerm>> documents = new Dictionary<uint, Dictionary<string, IndexedTerm>>();
        private readonly Dictionary<string, HashSet<uint>> postings = new Dictionary<string, HashSet<uint>>();

        /// <summary>
        ///   Creates an empty index with the options now in ContentIndexSettings.
        /// </summary>
        internal FuzzyContentIndex()
        {
            IgnoreProximity = ContentIndexSettings.IgnoreProximity;
            LimitToTopNTerms = ContentIndexSettings.LimitToTopNTerms;
            AllowSubTitles = ContentIndexSettings.AllowSubTitles;
            AllowHeadings = ContentIndexSettings.AllowHeadings;
            AllowHighlighted = ContentIndexSettings.AllowHighlighted;
            AllowBold = ContentIndexSettings.AllowBold;
            AllowItalic = ContentIndexSettings.AllowItalic;
        }

        /// <summary>
        ///   True when the index keeps no term positions, so a search cannot reward terms found close together.
        /// </summary>
        public bool IgnoreProximity { get; private set; }

        /// <summary>
        ///   The number of terms per document the index was set up with (0: all).
        /// </summary>
        public int LimitToTopNTerms { get; private set; }

        /// <summary>
        ///   True when the index was set up to take the subtitles of Word documents.
        /// </summary>
        public bool AllowSubTitles { get; private set; }

        /// <summary>
        ///   True when the index was set up to take the headings of Word documents.
        /// </summary>
        public bool AllowHeadings { get; private set; }

        /// <summary>
        ///   True when the index was set up to take the highlighted words of Word documents.
        /// </summary>
        public bool AllowHighlighted { get; private set; }

        /// <summary>
        ///   True when the index was set up to take the bold words of Word documents.
        /// </summary>
        public bool AllowBold { get; private set; }

        /// <summary>
        ///   True when the index was set up to take the italic words of Word documents.
        /// </summary>
        public bool AllowItalic { get; private set; }

        /// <summary>
        ///   Indexes the text of a document, replacing what was indexed for its id before: its
        ///   topNTerms most frequent words (0 or less: all), leaving out one-letter words and common
        ///   English words.
        /// </summary>
        public void AddDocument(uint docId, string text, int topNTerms)
        {
            Dictionary<string, IndexedTerm> terms = new Dictionary<string, IndexedTerm>();
            List<string> tokens = AkinStringComparer.Tokenize(text, true);
            for (int position = 0; position < tokens.Count; position++)
            {
                string token = tokens[position];
                if (token.Length < 2 || stopWords.Contains(token))
                {
                    continue;
                }
                IndexedTerm term;
                if (!terms.TryGetValue(token, out term))
                {
                    term = new IndexedTerm { FirstPosition = position };
                    terms.Add(token, term);
                }
                term.Count++;
                if (!IgnoreProximity && term.Positions.Count < MaxPositionsPerTerm)
                {
                    term.Positions.Add(position);
                }
            }

            IEnumerable<KeyValuePair<string, IndexedTerm>> kept = terms.OrderByDescending(t => t.Value.Count).ThenBy(t => t.Value.FirstPosition);
            if (topNTerms > 0)
            {
                kept = kept.Take(topNTerms);
            }
            Dictionary<string, IndexedTerm> document = kept.ToDictionary(t => t.Key, t => t.Value);
            double maxCount = document.Count > 0 ? document.Values.Max(t => t.Count) : 1;
            foreach (IndexedTerm term in document.Values)
            {
                term.Weight = term.Count / maxCount;
            }

            lock (sync)
            {
                RemoveDocumentUnlocked(docId);
                AddDocumentUnlocked(docId, document);
            }
        }

        /// <summary>
        ///   Removes a document from the index; an id not indexed is ignored.
        /// </summary>
        public void RemoveDocument(uint docId)
        {
            lock (sync)
            {
                RemoveDocumentUnlocked(docId);
            }
        }

        /// <summary>
        ///   Finds the documents whose terms match the words of text, each word matching its most
        ///   similar term in the document when the two are at least 75% alike. A document's score is
        ///   the mean over the words of (similarity x (0.8 + 0.2 x term weight)), the weight being the
        ///   term's count over the document's highest count. With proximity, when the index keeps
        ///   positions and two or more words matched, the score is 0.9 of that plus 0.1 x the share of
        ///   neighbouring matched words found within five words of each other. Only documents accepted
        ///   (when accept is given) count; they come highest score first, the first skip left out, at
        ///   most max of them (max 0 or less: all).
        /// </summary>
        internal List<FuzzyContentSearchScoredDoc> Search(string text, int skip, int max, bool proximity, Func<uint, bool> accept)
        {
            List<string> queryTerms = AkinStringComparer.Tokenize(text, true).Where(t => t.Length > 1 && !stopWords.Contains(t)).Distinct().ToList();
            List<FuzzyContentSearchScoredDoc> results = new List<FuzzyContentSearchScoredDoc>();
            if (queryTerms.Count == 0)
            {
                return results;
            }

            Dictionary<uint, DocumentMatch> matches = new Dictionary<uint, DocumentMatch>();
            lock (sync)
            {
                for (int q = 0; q < queryTerms.Count; q++)
                {
                    string queryTerm = queryTerms[q];
                    foreach (KeyValuePair<string, HashSet<uint>> posting in postings)
                    {
                        int longer = Math.Max(queryTerm.Length, posting.Key.Length);
                        if (Math.Abs(queryTerm.Length - posting.Key.Length) > (1 - MinTermSimilarity) * longer)
                        {
                            continue;
                        }
                        double similarity = AkinStringComparer.GetTokenSimilarity(queryTerm, posting.Key);
                        if (similarity < MinTermSimilarity)
                        {
                            continue;
                        }
                        foreach (uint docId in posting.Value)
                        {
                            DocumentMatch match;
                            if (!matches.TryGetValue(docId, out match))
                            {
                                match = new DocumentMatch(queryTerms.Count);
                                matches.Add(docId, match);
                            }
                            IndexedTerm term = documents[docId][posting.Key];
                            double score = similarity * (0.8 + 0.2 * term.Weight);
                            if (score > match.Best[q])
                            {
                                match.Best[q] = score;
                                match.Positions[q] = term.Positions;
                            }
                        }
                    }
                }
            }

            bool useProximity = proximity && !IgnoreProximity;
            foreach (KeyValuePair<uint, DocumentMatch> match in matches)
            {
                if (accept != null && !accept(match.Key))
                {
                    continue;
                }
                int matched = match.Value.Best.Count(b => b > 0);
                double score = match.Value.Best.Sum() / queryTerms.Count;
                if (useProximity && matched > 1)
                {
                    score = 0.9 * score + 0.1 * match.Value.GetCloseness();
                }
                results.Add(new FuzzyContentSearchScoredDoc(match.Key, score, matched));
            }

            results = results.OrderByDescending(r => r.Score).ThenBy(r => r.DocId).ToList();
            return results.Skip(Math.Max(0, skip)).Take(max > 0 ? max : results.Count).ToList();
        }

        /// <summary>
        ///   Writes the index (its options, then one line per document) to the file.
        /// </summary>
        internal void Save(string filePath)
        {
            lock (sync)
            {
                using (StreamWriter writer = new StreamWriter(filePath, false, new UTF8Encoding(false)))
                {
                    writer.WriteLine("{0}\t1", FileHeader);
                    writer.WriteLine(string.Join("\t", IgnoreProximity, LimitToTopNTerms, AllowSubTitles, AllowHeadings, AllowHighlighted, AllowBold, AllowItalic));
                    foreach (KeyValuePair<uint, Dictionary<string, IndexedTerm>> document in documents)
                    {
                        writer.Write(document.Key);
                        foreach (KeyValuePair<string, IndexedTerm> term in document.Value)
                        {
                            writer.Write("\t{0} {1} {2}", term.Key, term.Value.Weight.ToString("R", CultureInfo.InvariantCulture), string.Join(",", term.Value.Positions));
                        }
                        writer.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        ///   Reads an index written by Save; a missing file, or one that is not a content index,
        ///   gives an empty index with the options now in ContentIndexSettings.
        /// </summary>
        internal static FuzzyContentIndex Load(string filePath)
        {
            FuzzyContentIndex index = new FuzzyContentIndex();
            if (!File.Exists(filePath))
            {
                return index;
            }

            using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
            {
                string header = reader.ReadLine();
                string[] options = (reader.ReadLine() ?? string.Empty).Split('\t');
                if (header != FileHeader + "\t1" || options.Length != 7)
                {
                    return index;
                }
                index.IgnoreProximity = bool.Parse(options[0]);
                index.LimitToTopNTerms = int.Parse(options[1], CultureInfo.InvariantCulture);
                index.AllowSubTitles = bool.Parse(options[2]);
                index.AllowHeadings = bool.Parse(options[3]);
                index.AllowHighlighted = bool.Parse(options[4]);
                index.AllowBold = bool.Parse(options[5]);
                index.AllowItalic = bool.Parse(options[6]);

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] fields = line.Split('\t');
                    Dictionary<string, IndexedTerm> document = new Dictionary<string, IndexedTerm>(fields.Length - 1);
                    for (int i = 1; i < fields.Length; i++)
                    {
                        string[] parts = fields[i].Split(' ');
                        IndexedTerm term = new IndexedTerm { Weight = double.Parse(parts[1], CultureInfo.InvariantCulture) };
                        if (parts[2].Length > 0)
                        {
                            term.Positions.AddRange(parts[2].Split(',').Select(p => int.Parse(p, CultureInfo.InvariantCulture)));
                        }
                        document[parts[0]] = term;
                    }
                    index.AddDocumentUnlocked(uint.Parse(fields[0], CultureInfo.InvariantCulture), document);
                }
            }
            return index;
        }

        private void AddDocumentUnlocked(uint docId, Dictionary<string, IndexedTerm> document)
        {
            documents[docId] = document;
            foreach (string term in document.Keys)
            {
                HashSet<uint> docIds;
                if (!postings.TryGetValue(term, out docIds))
                {
                    docIds = new HashSet<uint>();
                    postings.Add(term, docIds);
                }
                docIds.Add(docId);
            }
        }

        private void RemoveDocumentUnlocked(uint docId)
        {
            Dictionary<string, IndexedTerm> document;
            if (!documents.TryGetValue(docId, out document))
            {
                return;
            }
            documents.Remove(docId);
            foreach (string term in document.Keys)
            {
                HashSet<uint> docIds = postings[term];
                docIds.Remove(docId);
                if (docIds.Count == 0)
                {
                    postings.Remove(term);
                }
            }
        }

        private class IndexedTerm
        {
            public readonly List<int> Positions = new List<int>();
            public int Count;
            public int FirstPosition;
            public double Weight;
        }

        private class DocumentMatch
        {
            public readonly double[] Best;
            public readonly List<int>[] Positions;

            public DocumentMatch(int queryTermCount)
            {
                Best = new double[queryTermCount];
                Positions = new List<int>[queryTermCount];
            }

            /// <summary>
            ///   Share of neighbouring matched words (in the order searched) found within the window of each other.
            /// </summary>
            public double GetCloseness()
            {
                List<List<int>> matched = Positions.Where(p => p != null).ToList();
                int close = 0;
                for (int i = 1; i < matched.Count; i++)
                {
                    if (matched[i - 1].Any(a => matched[i].Any(b => Math.Abs(a - b) <= ProximityWindow)))
                    {
                        close++;
                    }
                }
                return matched.Count > 1 ? (double)close / (matched.Count - 1) : 0;
            }
        }
    }
}
