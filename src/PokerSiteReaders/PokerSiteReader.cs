/*
 * Sets up a hand history parser for one poker site. The instance constructor passes the site and
 * test flag to the base class and registers tournament markers. The static constructor loads the
 * file-name patterns once, and the override hands them to the base.
 */
using System.Runtime.CompilerServices;
using ParserCore;

namespace PokerSiteReaders
{
    class PokerSiteReader: HandHistoryParserBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PokerSiteReader(LeakBuster.Entities.EnumPokerSites pokerSite = LeakBuster.Entities.EnumPokerSites.FullTilt, bool IsTestRun = false) : base(pokerSite, IsTestRun)
        {
            // Both marker strings come from the resource lookup by numeric key; when no site is
            // given, FullTilt is used.
            SetTournamentMarkers(new string[] { Resources.Lookup.GetString(30720) }, Resources.Lookup.GetString(30768));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PokerSiteReader()
        {
            FilePatterns = new string[] { Resources.Lookup.GetString(30790), Resources.Lookup.GetString(30826), Resources.Lookup.GetString(30882), Resources.Lookup.GetString(30928) };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected override string[] GetFilePatterns()
        {
            // Every instance gets the same static array, which the static constructor fills once
            // before first use.
            return FilePatterns;
        }

        private static readonly string[] FilePatterns;
    }
}
