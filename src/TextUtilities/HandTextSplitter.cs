using System;
using System.Collections.Generic;

namespace TextUtilities
{
    /// <summary>Splits raw hand-history text into pieces without regular expressions.</summary>
    internal static class HandTextSplitter
    {
        /// <summary>The pieces between the occurrences of the separator (the separator itself is dropped).</summary>
        public static IEnumerable<string> SplitByString(string text, string separator, StringComparison comparison)
        {
            int start = 0;
            while (true)
            {
                int index = text.IndexOf(separator, start, comparison);
                if (index < 0)
                {
                    yield return text.Substring(start);
                    yield break;
                }
                yield return text.Substring(start, index - start);
                start = index + separator.Length;
            }
        }

        public static IEnumerable<string> LazyStringSplit(string text, string separator, StringComparison comparison)
        {
            return SplitByString(text, separator, comparison);
        }

        /// <summary>
        /// The lines of the text, split at the separator, read lazily. The two numbers size the
        /// buffers: the expected number of pieces and the number of separators looked ahead.
        /// </summary>
        public static IEnumerable<string> SplitByChar(string text, char separator, int expectedPieces, int lookAhead)
        {
            var piece = new System.Text.StringBuilder(Math.Max(expectedPieces, lookAhead));
            foreach (char c in text ?? string.Empty)
            {
                if (c == separator)
                {
                    yield return piece.ToString();
                    piece.Clear();
                }
                else
                {
                    piece.Append(c);
                }
            }
            yield return piece.ToString();
        }
    }
}
