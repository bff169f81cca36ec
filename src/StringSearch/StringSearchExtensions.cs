/*
 * Two string helpers: a backward scan for one character and an ordinal suffix test.
 */
using System.Runtime.CompilerServices;

namespace StringSearch
{
    internal static class StringSearchExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LastIndexOfChar(this string text, char value, int startIndex)
        {
            // Scans downward from startIndex. "a/b/c" with '/' and start 4 returns 3, a negative
            // start returns -1, and a start at or past the length throws IndexOutOfRangeException.
            for (int index = startIndex; index >= 0; index--)
            {
                if (text[index] == value)
                {
                    return index;
                }
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EndsWithOrdinal(this string text, string suffix)
        {
            return text.EndsWith(suffix, System.StringComparison.Ordinal);
        }
    }
}
