using System;
using System.Text.RegularExpressions;

namespace DorneRix.Akin.CommonAnalytics
{
    /// <summary>
    ///   Normalizes strings for display and comparison.
    /// </summary>
    public static class StringNormalization
    {
        /// <summary>
        ///   The e-mail markers of an item value: "[From: ...]", "[To: ...]" and the like, in any case;
        ///   an unclosed marker runs to the end of the value.
        /// </summary>
        private static readonly Regex emailTokenRegex = new Regex(@"\[[A-Za-z]+:[^\]]*(\]|$)", RegexOptions.Compiled);

        /// <summary>
        ///   Title-cases a name string for display: the first letter of each word (after a space, a
        ///   hyphen, a period or an apostrophe) upper case, the rest as given; runs of white space become one space.
        /// </summary>
        public static string NormalizeToTitleCaseLongString(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            string[] words = s.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            for (int w = 0; w < words.Length; w++)
            {
                char[] chars = words[w].ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    if (i == 0 || chars[i - 1] == '-' || chars[i - 1] == '.' || chars[i - 1] == '\'')
                    {
                        chars[i] = char.ToUpperInvariant(chars[i]);
                    }
                }
                words[w] = new string(chars);
            }
            return string.Join(" ", words);
        }

        /// <summary>
        ///   Removes the e-mail "[From: ...]"-style markers from an item value and tidies the spaces left.
        /// </summary>
        public static string StripEmailItemRelatedTokensFromString(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            return Regex.Replace(emailTokenRegex.Replace(s, " "), @"\s+", " ").Trim();
        }
    }
}
