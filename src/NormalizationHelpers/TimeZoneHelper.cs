/*
 * Maps time-zone choices to TimeZoneInfo objects and converts wall-clock times to UTC.
 * ConvertToUtc goes through FindTimeZone, which turns an enum value into a Windows-style zone id
 * and looks that id up in the operating system's zone data. A separate alias table, filled once by
 * the static constructor, maps mostly lowercase free-text zone names and two IANA-style names to
 * Windows-style ids. ResolveTimeZoneId only reads that table and shares no state with the
 * conversion path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TimeZones;

namespace NormalizationHelpers
{
    internal static class TimeZoneHelper
    {
        /// <summary>
        /// Holds alias text mapped to a Windows-style zone id. It is assigned only in the static
        /// constructor and only read after that. It uses the default comparer, so matching is exact
        /// and case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, string> TimeZoneAliases;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertToUtc(DateTime dateTime, TimeZoneName timeZone)
        {
            // ConvertTimeToUtc reads dateTime as wall-clock time in the found zone and applies
            // that zone's daylight rules for the date: 14:00 on a winter date in Pacific Standard
            // Time (UTC-8) becomes 22:00 UTC. It throws ArgumentException when dateTime.Kind is
            // Local or Utc and does not match the zone, or when the time falls in a spring-forward
            // gap. SpecifyKind marks the result as Utc.
            return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeToUtc(dateTime, FindTimeZone(timeZone)),
                DateTimeKind.Utc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeZoneInfo FindTimeZone(TimeZoneName timeZone)
        {
            // Every matched case overwrites this value and the default branch throws, so this
            // initial id never reaches the lookup as written.
            var id = "Eastern Standard Time";
            try
            {
                switch (timeZone)
                {
                    case TimeZoneName.EST:
                        id = "Eastern Standard Time";
                        break;
                    case TimeZoneName.PST:
                        id = "Pacific Standard Time";
                        break;
                    // CET and CEST resolve to the same id because one Windows zone covers both its
                    // standard and daylight periods, and the conversion picks the offset from the
                    // date.
                    case TimeZoneName.CET:
                        id = "Central Europe Standard Time";
                        break;
                    case TimeZoneName.GMT:
                        id = "GMT Standard Time";
                        break;
                    case TimeZoneName.GMT1:
                        id = "W. Central Africa Standard Time";
                        break;
                    case TimeZoneName.CEST:
                        id = "Central Europe Standard Time";
                        break;
                    case TimeZoneName.IST:
                        id = "India Standard Time";
                        break;
                    case TimeZoneName.Current:
                        // Uses the host machine's local zone, so results depend on where the code
                        // runs. The zone is fetched again by id rather than returning
                        // TimeZoneInfo.Local.
                        id = TimeZoneInfo.Local.Id;
                        break;
                    default:
                        // Any enum value without a case, including an integer cast to the enum,
                        // ends here. The message shows its name, or its number if it is undefined.
                        throw new NotImplementedException("Unknown timezone encountered " + timeZone);
                }
                // Throws TimeZoneNotFoundException when the id is absent from the system's zone
                // data, and InvalidTimeZoneException when that zone's data is corrupt. Both pass
                // unchanged through the catch blocks below.
                return TimeZoneInfo.FindSystemTimeZoneById(id);
            }
            catch (TimeZoneNotFoundException)
            {
                throw;
            }
            catch (InvalidTimeZoneException)
            {
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ResolveTimeZoneId(string key)
        {
            string value;
            // On a miss TryGetValue leaves value null, so unknown keys return null instead of
            // throwing, while a null key throws ArgumentNullException. Case, spacing and
            // punctuation must match a stored key exactly: "nepal standard time" hits, but "Nepal
            // Standard Time" misses.
            TimeZoneAliases.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Runs once, before any member of the class is first used, so the table is full before
        /// ResolveTimeZoneId can read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TimeZoneHelper()
        {
            // Several aliases share one id; for example, "iraq standard time", "kuwait standard
            // time" and "yemen standard time" all map to Arabic Standard Time. Spelling variants
            // are separate keys, such as the three apostrophe forms of "john o'groats standard
            // time" and the double-spaced "european  standard time". The only mixed-case key,
            // "Myanmar Standard Time", matches just that casing. Keys must stay distinct, because
            // the initializer calls Add: a duplicate throws during type initialization and leaves
            // the whole class unusable.
            TimeZoneAliases = new Dictionary<string, string>
            {
                {"argentina standard time", "Argentina Standard Time"},
                {"easter island standard time", "Easter Island Standard Time"},
                {"nepal standard time", "Nepal Standard Time"},
                {"cape verde standard time", "Cabo Verde Standard Time"},
                {"gmt standard time", "GMT Standard Time"},
                {"bolivia standard time", "SA Western Standard Time"},
                {"eet standard time", "E. Europe Standard Time"},
                {"romance standard time", "Romance Standard Time"},
                {"chatham islands standard time", "Chatham Islands Standard Time"},
                {"russian standard time", "Russian Standard Time"},
                {"sa eastern standard time", "SA Eastern Standard Time"},
                {"indian standard time", "India Standard Time"},
                {"arabic standard time", "Arabic Standard Time"},
                {"n. central asia standard time", "N. Central Asia Standard Time"},
                {"asia/kathmandu", "Nepal Standard Time"},
                {"bangalore standard time", "India Standard Time"},
                {"asia/katmandu", "Nepal Standard Time"},
                {"argentina standard", "Argentina Standard Time"},
                {"chile easter island standard time", "Easter Island Standard Time"},
                {"e. europe standard time", "E. Europe Standard Time"},
                {"falkland standard time", "SA Eastern Standard Time"},
                {"qyzylorda standard time", "Qyzylorda Standard Time"},
                {"iraq standard time", "Arabic Standard Time"},
                {"european standard time", "Central Europe Standard Time"},
                {"kuwait standard time", "Arabic Standard Time"},
                {"alaskan standard time", "Alaskan Standard Time"},
                {"john o'groats standard time", "GMT Standard Time"},
                {"romance standard", "Romance Standard Time"},
                {"sri lanka standard time", "India Standard Time"},
                {"qatar standard time", "Arabic Standard Time"},
                {"colombo standard time", "India Standard Time"},
                {"russia time zone 5", "Qyzylorda Standard Time"},
                {"yemen standard time", "Arabic Standard Time"},
                {"european  standard time", "Central Europe Standard Time"},
                {"Myanmar Standard Time", "Myanmar Standard Time"},
                {"john o’groats standard time", "GMT Standard Time"},
                {"guiana standard time", "SA Western Standard Time"},
                {"gtb standard time", "E. Europe Standard Time"},
                {"saratov standard time", "Saratov Standard Time"},
                {"haiti standard time", "Eastern Standard Time (Mexico)"},
                {"morocco standard time", "Morocco Standard Time"},
                {"norfolk island standard time", "Norfolk Standard Time"},
                {"moscow standard time", "Russian Standard Time"},
                {"venezuela standard time", "Venezuela Standard Time"},
                {"metlakatla standard", "Alaskan Standard Time"},
                {"arabian standard time", "Arabic Standard Time"},
                {"cet slovakia", "Central Europe Standard Time"},
                {"middle east standard time", "Arabic Standard Time"},
                {"scandinavian standard time", "Central Europe Standard Time"},
                {"singapore standard time", "Singapore Standard Time"},
                {"rothera standard time", "SA Eastern Standard Time"},
                {"syowa standard time", "Syowa Standard Time"},
                {"tocantins standard time", "Tocantins Standard Time"},
                {"n. central asia", "N. Central Asia Standard Time"},
                {"vladivostok standard time", "Vladivostok Standard Time"},
                {"cape verde standard", "Cabo Verde Standard Time"},
                {"saratow standard time", "Saratov Standard Time"},
                {"yakutsk standard time", "Yakutsk Standard Time"},
                {"astrakhan standard time", "Saratov Standard Time"},
                {"malaya standard time", "Singapore Standard Time"},
                {"cen australia", "Cen. Australia Standard Time"},
                {"russia time zone 10", "Russian Standard Time"},
                {"john o`groats standard time", "GMT Standard Time"},
                {"kuyby shev time", "Russian Standard Time"},
                {"aqtau standard time", "Russian Standard Time"},
                {"ashanti standard time", "GMT Standard Time"},
                {"lebanon standard time", "Arabic Standard Time"},
                {"scandinavia standard time", "Central Europe Standard Time"},
                {"mexico standard time", "Mexico Standard Time"},
                {"hawaiian standard time", "Hawaiian Standard Time"},
                {"georgian standard time", "Georgian Standard Time"},
                {"gst", "Venezuela Standard Time"},
                {"pacific standard time", "Pacific Standard Time"},
                {"as standard time mojave", "Pacific Standard Time"},
                {"cabo verde standard time", "Cabo Verde Standard Time"},
                {"pakistan standard time", "Pakistan Standard Time"},
                {"pacific standard time (mexico)", "Pacific Standard Time"},
                {"parama standard time", "SA Eastern Standard Time"},
                {"broken hill standard time", "Cen. Australia Standard Time"},
                {"dominican standard time", "SA Western Standard Time"},
                {"mexico standard time 2", "Mexico Standard Time"},
                {"aleutian standard time", "Hawaiian Standard Time"},
                {"caucasus standard time", "Georgian Standard Time"}
            };
        }
    }
}
