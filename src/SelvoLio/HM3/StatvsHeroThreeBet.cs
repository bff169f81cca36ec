/*
 * Computes how often a player three-bets when the hero made the first preflop raise.
 * ProcessPlayerHand keeps only hands where the player could three-bet and the first raiser matches
 * the hero lookup, counts those as opportunities, then counts the ones where the player did
 * three-bet. Value reports the ratio, and Clone returns an empty tracker.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatVsHeroThreeBet : StatBase
    {
        /// <summary>
        /// Opportunity count: hands where a three-bet was possible against a first raise by the
        /// hero.
        /// </summary>
        int _couldThreeBet = 0;
        int _threeBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (false == playerhand.CouldThreeBet)
                return;

            // This matches the first raiser, not a three-bettor as in the other vsHero stats. The
            // key is the raiser's name, an underscore and the site's ToString value, and it must
            // be in CurrentPlayer.
            if (false == PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + @"_" + playerhand.PokerSite.ToString()))
                return;

            System.Threading.Interlocked.Increment(ref _couldThreeBet);
            if (false == playerhand.DidThreeBet)
                return;

            // Incremented only after _couldThreeBet for the same hand, so the ratio stays between
            // 0 and 1.
            System.Threading.Interlocked.Increment(ref _threeBetCount);
        }


        public override string Header
        {
            get { return @"vs Hero 3B+"; }
        }

        public override string SearchTerms
        {
            get { return @"preflopthreebet, threebet, three bet, 3-bet, 3b, 3bet, 3by, 3by1where, vsThreeBet, vsthreebet, vs threebet, vs three, vs 3"; }
        }

        public override string UserStatname
        {
            get { return @"[vs Hero] Preflop 3bet+"; }
        }

        public override StatCategories Category { get { return StatCategories.vsHero; } }

        public override string NumericalSortKey1 { get { return @"zzzAvsHero"; } }

        public override string HeaderMouseOverText
        {
            get { return @"Measures how often you 3-bet when facing one raise from Hero." + Environment.NewLine + Environment.NewLine + "NOTE:  The logic used for the stats su1vs1_3to4, ab8vs1_3to4, ab8vs3+_3to4 differs from " + Environment.NewLine + @"the vsHero stats because 3-bet+ preflop action is considered to be between 1 and 4 players."; }
        }

        public override string MouseOverText { get { return "The hands in which this player 3-bet when first to play preflop, facing exactly 1 raise from Hero." + "\r\n\r\n" + _couldThreeBet.ToString() + @" / " + _threeBetCount.ToString(); } }

        /// <summary>
        /// For 12 opportunities with 3 three-bets, Value is 0.25m. With no opportunities, it
        /// returns decimal.MinValue.
        /// </summary>
        public override object Value { get { return (_couldThreeBet > 0 ? ((decimal)_threeBetCount * 1.0m / (decimal)_couldThreeBet) : decimal.MinValue); } }
        public override object Denominator
        {
            get
            {
                return _couldThreeBet;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override Object Clone()
        {
            return new StatVsHeroThreeBet();
        }

    }
}
