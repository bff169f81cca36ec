/*
 * Computes how often a player folds when they face a preflop three-bet whose first three-bettor is
 * the current hero. ProcessPlayerHand checks that a three-bet was faced, then checks the hero
 * lookup in PokerManager, and only then counts the opportunity and possibly the fold. Value
 * divides folds by opportunities, Denominator returns the opportunity count, and Clone gives a
 * fresh tracker with zeroed counters.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatVsHeroFoldToThreeBet : StatBase
    {
        /// <summary>
        /// Opportunity count: three-bets faced from the hero. It is shared as the denominator by
        /// Value and Denominator.
        /// </summary>
        int _facingPreFlopThreeBet=0;
        int _foldedToPreFlopThreeBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (false == playerhand.FacingPreFlopThreeBet)
                return;

            // The key is the first three-bettor's name, an underscore and the site's ToString
            // value, and it must be found in the current-player lookup. Hands three-bet by anyone
            // else are ignored entirely, so they count toward neither counter.
            if (false == PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + @"_" + playerhand.PokerSite.ToString()))
                return;

            System.Threading.Interlocked.Increment(ref _facingPreFlopThreeBet);
            if (false == playerhand.FoldedToPreFlopThreeBet)
                return;

            // Folds are counted only after the opportunity increment, so this counter stays at or
            // below _facingPreFlopThreeBet.
            System.Threading.Interlocked.Increment(ref _foldedToPreFlopThreeBetCount);
        }


        public override string Header
        {
            get { return @"vs Hero CB3"; }
        }

        public override string SearchTerms
        {
            get { return @"preflopthreebet, threebet, called, calls, callsthree, three bet, 3-bet, 3b, 3bet, threebetcalls, vsThreeBetCalls, vsthreebet, vs threebet, vs three, vs 3"; }
        }

        public override string UserStatname
        {
            get { return @"[vs Hero] Preflop 3bet, called vs Hero"; }
        }

        public override StatCategories Category { get { return StatCategories.vsHero; } }

        public override string NumericalSortKey1 { get { return @"zzzCvsHero"; } }

        public override string HeaderMouseOverText
        {
            get { return @"Measures how often you face a 3-bet from Hero and fold." + Environment.NewLine + Environment.NewLine + "NOTE:  The logic used for the stats su1vs1_3to4, ab8vs1_3to4, ab8vs3+_3to4 differs from " + Environment.NewLine + @"the vsHero stats because 3-bet+ preflop action is considered to be between 1 and 4 players."; }
        }

        public override string MouseOverText { get { return "The hands in which this player is facing a p/f 3-bet from Hero and folds." + "\r\n\r\n" + _facingPreFlopThreeBet.ToString() + @" / " + _foldedToPreFlopThreeBetCount.ToString(); } }

        /// <summary>
        /// With 10 hero three-bets faced and 7 folds, Value is 0.7m. With zero faced, it returns
        /// the decimal.MinValue no-data marker.
        /// </summary>
        public override object Value { get { return (_facingPreFlopThreeBet > 0 ? ((decimal)_foldedToPreFlopThreeBetCount * 1.0m / (decimal)_facingPreFlopThreeBet) : decimal.MinValue); } }
        public override object Denominator
        {
            get
            {
                return _facingPreFlopThreeBet;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone()
        {
            return new StatVsHeroFoldToThreeBet();
        }
    }
}
