using System;
using LeakBuster.Models;

namespace StatFormatting
{
    /// <summary>
    /// Converts Stat values to and from names carrying a fixed prefix.
    /// </summary>
    internal class StatNameFormatter
    {
        private const string Format = "Stat.";

        public static string FormatStat(Stat s)
        {
            return Format + s.ToString();
        }

        /// <summary>
        /// Text without the prefix or naming no Stat member yields Stat.Unknown; a null argument
        /// throws.
        /// </summary>
        public static Stat ParseStat(string stat)
        {
            if (stat.StartsWith(Format) && Enum.TryParse(stat.Substring(Format.Length), out Stat s))
                return s;

            return Stat.Unknown;
        }
    }
}
