/*
 * Maps header prefixes found in hand text to the poker site that each one identifies, as a
 * read-only lookup built once when the type is first used. Each of the twelve keys starts with a
 * newline and ends in '=' or ':'.
 */
using System.Collections.ObjectModel;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.FastParser.PokerStars
{
    public class AsianPokerSitesPSHeaders
    {
        static AsianPokerSitesPSHeaders()
        {
            // Wrapping the dictionary in ReadOnlyDictionary stops callers from adding or removing
            // entries through Headers.
            Headers = new ReadOnlyDictionary<string, EnumPokerSites>(new System.Collections.Generic.Dictionary<string, EnumPokerSites> {
                    {"\norigserver=",EnumPokerSites.Ignition},
                    {"\npokersite=",EnumPokerSites.CoolCat},
                    {"\ncardplayer=",EnumPokerSites.PlayPokerAsia},
                    {"\nOhPokerNH:", EnumPokerSites.Bovada},
                    {"\npkhou=", EnumPokerSites.CarbonPoker},
                    {"\nhholdem=", EnumPokerSites.PokerKai},
                    {"\nidnpoker=", EnumPokerSites.IdnPoker},
                    {"\nmediumplay=",EnumPokerSites.GoldNuggetPK},
                    {"\npoker-eu=", EnumPokerSites.PokerMasters},
                    {"\nivypoker=",EnumPokerSites.IvyPoker},
                    {"\nearbet=",EnumPokerSites.BetAnySite},
                    {"\nsportsbookplayer=",EnumPokerSites.Sportsbook}
                });
        }


        public static readonly ReadOnlyDictionary<string, EnumPokerSites> Headers;
    }
}
