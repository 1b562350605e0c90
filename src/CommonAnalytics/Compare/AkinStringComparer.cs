using System;
using System.Collections.Generic;
using System.Text;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    /// <summary>
    ///   Fuzzy comparison of strings: word by word with the edit distance of the words, and as a whole.
    /// </summary>
    public static class AkinStringComparer
    {
        /// <summary>
        ///   For each word of source, the closest word of target, with their similarity and whether
        ///   that target word already occurs in source. Case is ignored; arg3 to arg5 are not used (callers pass null).
        /// </summary>
        public static IEnumerable<TokenCompareResult> GetClosestCorrespondingTokensFromTarget(string source, string target, object arg3, object arg4, object arg5)
        {
            List<string> sourceTokens = Tokenize(source, true);
            List<string> targetTokens = Tokenize(target, true);
            string sourceJoined = string.Concat(sourceTokens);
            List<TokenCompareResult> results = new List<TokenCompareResult>(sourceTokens.Count);
            if (targetTokens.Count == 0)
            {
                return results;
            }

            foreach (string sourceToken in sourceTokens)
            {
                string closest = null;
                double best = -1;
                foreach (string targetToken in targetTokens)
                {
                    double similarity = GetTokenSimilarity(sourceToken, targetToken);
                    if (similarity > best)
                    {
                        best = similarity;
                        closest = targetToken;
                    }
                }
                results.Add(new TokenCompareResult(closest, (float)best, sourceJoined.IndexOf(closest, StringComparison.Ordinal) >= 0));
            }
            return results;
        }

        /// <summary>
        ///   Compares refSet.Source with refSet.Target (their StartOrPreviousValue), fills reuse (or a
        ///   new result when null) and returns it.
        /// </summary>
        public static GenericStringCompareResult GetGenericStringSimilarity(CompareReferenceSetAttributeValueString refSet, GenericStringCompareResult reuse)
        {
            GenericStringCompareResult result = reuse ?? new GenericStringCompareResult();
            CompareStrings(refSet.Source == null ? null : refSet.Source.StartOrPreviousValue,
                refSet.Target == null ? null : refSet.Target.StartOrPreviousValue, refSet.IgnoreCase, result);
            return result;
        }

        /// <summary>
        ///   Similarity: the larger of the word measure (mean, over the words of each side, of the best
        ///   word similarity on the other side, averaged over both sides) and the similarity of the two
        ///   strings with their separators removed. Containment: share of source words found inside target.
        /// </summary>
        internal static void CompareStrings(string source, string target, bool ignoreCase, GenericStringCompareResult result)
        {
            List<string> sourceTokens = Tokenize(source, ignoreCase);
            List<string> targetTokens = Tokenize(target, ignoreCase);
            if (sourceTokens.Count == 0 || targetTokens.Count == 0)
            {
                result.Clear();
                return;
            }

            double tokenSimilarity = (GetMeanBestSimilarity(sourceTokens, targetTokens) + GetMeanBestSimilarity(targetTokens, sourceTokens)) / 2;
            string targetJoined = string.Concat(targetTokens);
            result.Similarity = Math.Max(tokenSimilarity, GetTokenSimilarity(string.Concat(sourceTokens), targetJoined));

            int contained = 0;
            foreach (string sourceToken in sourceTokens)
            {
                if (targetJoined.IndexOf(sourceToken, StringComparison.Ordinal) >= 0)
                {
                    contained++;
                }
            }
            result.Containment = (double)contained / sourceTokens.Count;
        }

        /// <summary>
        ///   Similarity of two words: 1 minus their edit distance divided by the longer length.
        /// </summary>
        internal static double GetTokenSimilarity(string a, string b)
        {
            if (a == b)
            {
                return 1;
            }
            int longer = Math.Max(a.Length, b.Length);
            return longer == 0 ? 1 : 1 - (double)GetEditDistance(a, b) / longer;
        }

        /// <summary>
        ///   The words of a string: runs of letters and digits, upper case when ignoreCase.
        /// </summary>
        internal static List<string> Tokenize(string s, bool ignoreCase)
        {
            List<string> tokens = new List<string>();
            if (string.IsNullOrEmpty(s))
            {
                return tokens;
            }

            StringBuilder token = new StringBuilder();
            foreach (char c in s)
            {
                if (char.IsLetterOrDigit(c))
                {
                    token.Append(ignoreCase ? char.ToUpperInvariant(c) : c);
                }
                else if (token.Length > 0)
                {
                    tokens.Add(token.ToString());
                    token.Length = 0;
                }
            }
            if (token.Length > 0)
            {
                tokens.Add(token.ToString());
            }
            return tokens;
        }

        private static double GetMeanBestSimilarity(List<string> from, List<string> to)
        {
            double sum = 0;
            foreach (string a in from)
            {
                double best = 0;
                foreach (string b in to)
                {
                    best = Math.Max(best, GetTokenSimilarity(a, b));
                    if (best == 1)
                    {
                        break;
                    }
                }
                sum += best;
            }
            return sum / from.Count;
        }

        /// <summary>
        ///   Levenshtein distance (insert, delete, replace one character).
        /// </summary>
        private static int GetEditDistance(string a, string b)
        {
            int[] previous = new int[b.Length + 1];
            int[] current = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++)
            {
                previous[j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int replace = previous[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1);
                    current[j] = Math.Min(replace, Math.Min(previous[j], current[j - 1]) + 1);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[b.Length];
        }
    }
}
