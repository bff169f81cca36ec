/*
 * Computes how often a player four-bets when facing a preflop three-bet whose first three-bettor
 * is the current hero. ProcessPlayerHand applies three filters in turn (three-bet faced, four-bet
 * possible given stacks, hero was the three-bettor) before counting an opportunity, then counts a
 * raise if the player re-raised. Value divides raises by opportunities, and Clone returns a
 * tracker starting at zero.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatVsHeroRaiseThreeBet : StatBase
    {
        /// <summary>
        /// Opportunity count: hero three-bets faced where stack sizes still allowed a four-bet.
        /// </summary>
        int _facingPreFlopThreeBet=0;
        int _raisePreFlopThreeBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (false == playerhand.FacingPreFlopThreeBet)
                return;

            // Hands where stack sizes ruled out a four-bet return before counting, so the
            // denominator holds only hands where re-raising was possible. The call and fold
            // trackers in the other two files have no such check, so their denominators can differ
            // from this one.
            if (playerhand.No4BetPossibleDueToStackSizes)
                return;

            // The hero match uses the same name, underscore and site key against
            // PokerManager.Instance.CurrentPlayer as the call and fold stats.
            if (false == PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + @"_" + playerhand.PokerSite.ToString()))
                return;

            System.Threading.Interlocked.Increment(ref _facingPreFlopThreeBet);
            if (false == playerhand.RaisedPreFlopThreeBet)
                return;

            // This is reached only after the opportunity increment, keeping raises less than or
            // equal to opportunities.
            System.Threading.Interlocked.Increment(ref _raisePreFlopThreeBetCount);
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
            get { return @"Measures how often you face a 3-bet from Hero and four-bet or cold four-bet." + Environment.NewLine + Environment.NewLine + "NOTE:  The logic used for the stats su1vs1_3to4, ab8vs1_3to4, ab8vs3+_3to4 differs from " + Environment.NewLine + @"the vsHero stats because 3-bet+ preflop action is considered to be between 1 and 4 players."; }
        }

        public override string MouseOverText { get { return "The hands in which this player is facing a p/f 3-bet from Hero and 4-bets or cold 4-bets." + "\r\n\r\n" + _facingPreFlopThreeBet.ToString() + @" / " + _raisePreFlopThreeBetCount.ToString(); } }

        /// <summary>
        /// With 5 qualifying three-bets faced and 1 four-bet, Value is 0.2m. With none faced, it
        /// returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return (_facingPreFlopThreeBet > 0 ? ((decimal)_raisePreFlopThreeBetCount * 1.0m / (decimal)_facingPreFlopThreeBet) : decimal.MinValue); } }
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
            return new StatVsHeroRaiseThreeBet();
        }
    }
}
