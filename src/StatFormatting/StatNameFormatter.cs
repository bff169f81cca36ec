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
        /// Reads the prefixed name or a tracker's stat class name ("StatVPIP"); text naming no Stat
        /// member yields Stat.Unknown; a null argument throws.
        /// </summary>
        public static Stat ParseStat(string stat)
        {
            string name = stat.StartsWith(Format) ? stat.Substring(Format.Length) : stat.StartsWith("Stat") ? stat.Substring(4) : null;
            if (name != null && Enum.TryParse(name, out Stat s))
                return s;

            return Stat.Unknown;
        }
    }
}
