using System;
using System.Text.RegularExpressions;

namespace LeakBuster.Common.Extensions
{
    /// <summary>The string helpers the hand-history parsers read their lines with.</summary>
    public static class StringParsingExtensions
    {
        private static readonly Regex Spaces = new Regex(@"\s{2,}", RegexOptions.Compiled);

        public static bool ContainsIgnoreCase(this string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool StartsWithIgnoreCase(this string text, string value)
        {
            return text != null && value != null && text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EndsWithIgnoreCase(this string text, string value)
        {
            return text != null && value != null && text.EndsWith(value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Every run of whitespace becomes one space.</summary>
        public static string CollapseSpaces(this string text)
        {
            return text == null ? null : Spaces.Replace(text, " ");
        }

        /// <summary>
        /// The text between start and end, trimmed; an empty start means from the beginning, an empty
        /// end up to the end of the text. lastStart / lastEnd search the last occurrence instead of
        /// the first; includeStart / includeEnd keep the markers in the result. Gives an empty string
        /// when a marker is missing.
        /// </summary>
        public static string TakeBetween(this string text, string start, string end, bool lastStart = false, bool lastEnd = false,
            StringComparison comparison = StringComparison.Ordinal, bool includeStart = false, bool includeEnd = false)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            int from = 0;
            if (!string.IsNullOrEmpty(start))
            {
                int startIndex = lastStart ? text.LastIndexOf(start, comparison) : text.IndexOf(start, comparison);
                if (startIndex < 0)
                    return string.Empty;
                from = includeStart ? startIndex : startIndex + start.Length;
            }

            int to = text.Length;
            if (!string.IsNullOrEmpty(end))
            {
                int searchFrom = includeStart && !string.IsNullOrEmpty(start) ? from + start.Length : from;
                int endIndex = lastEnd ? text.LastIndexOf(end, comparison) : text.IndexOf(end, searchFrom, comparison);
                if (endIndex < searchFrom)
                    return string.Empty;
                to = includeEnd ? endIndex + end.Length : endIndex;
            }

            return text.Substring(from, to - from).Trim();
        }
    }
}
