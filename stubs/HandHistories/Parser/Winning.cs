// Stand-in for the HandHistories library's WPN tournament-summary records
// (HandHistories.Parser.Parsers.FastParser.Winning), not served by NuGet; written from the hand-history
// parsers (src/). Field names are those of the summary JSON.
using System;

namespace HandHistories.Parser.Parsers.FastParser.Winning
{
    public class WpnSummary
    {
        public string tournament_number { get; set; }

        public int player_count { get; set; }

        public DateTime start_date_utc { get; set; }

        public decimal prize_pool { get; set; }

        public WpnTournamentPlayer[] tournament_finishes_and_winnings { get; set; }
    }

    public class WpnTournamentPlayer
    {
        public string player_name { get; set; }

        public int finish_position { get; set; }

        public decimal prize { get; set; }
    }
}
