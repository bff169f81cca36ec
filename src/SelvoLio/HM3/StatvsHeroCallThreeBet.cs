/*
 * Computes how often a player calls when they face a preflop three-bet whose first three-bettor is
 * the current hero. ProcessPlayerHand first checks that a three-bet was faced, then matches the
 * first three-bettor against the hero lookup in PokerManager, and only then counts the opportunity
 * and possibly the call. Value reports calls over opportunities, and Clone returns a tracker with
 * both counts at zero.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatVsHeroCallThreeBet : StatBase
    {
        /// <summary>
        /// Opportunity count: three-bets the player faced where the first three-bettor matched the
        /// hero lookup.
        /// </summary>
        int _facingPreFlopThreeBet= 0;
        int _callPreFlopThreeBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (false == playerhand.FacingPreFlopThreeBet)
                return;

            // The lookup key joins the first three-bettor's name, an underscore and the site's
            // ToString value, and CurrentPlayer must contain that combined key. The check reads
            // shared state from PokerManager.Instance on every hand, so the result depends on who
            // is set as current player at processing time.
            if (false == PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + @"_" + playerhand.PokerSite.ToString()))
                return;

            System.Threading.Interlocked.Increment(ref _facingPreFlopThreeBet);
            if (false == playerhand.CalledPreFlopThreeBet)
                return;

            // This is reached only after the opportunity increment, so calls never outnumber
            // opportunities.
            System.Threading.Interlocked.Increment(ref _callPreFlopThreeBetCount);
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
            get { return @"Measures how often you face a 3-bet from Hero and call it." + Environment.NewLine + Environment.NewLine + "NOTE:  The logic used for the stats su1vs1_3to4, ab8vs1_3to4, ab8vs3+_3to4 differs from " + Environment.NewLine + @"the vsHero stats because 3-bet+ preflop action is considered to be between 1 and 4 players."; }
        }

        public override string MouseOverText { get { return "The hands in which this player is facing a p/f 3-bet from Hero and calls." + "\r\n\r\n" + _facingPreFlopThreeBet.ToString() + @" / " + _callPreFlopThreeBetCount.ToString(); } }

        /// <summary>
        /// For 8 hero three-bets faced and 2 calls, Value is 0.25m. If none were faced, it returns
        /// decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value { get { return (_facingPreFlopThreeBet > 0 ? ((decimal)_callPreFlopThreeBetCount * 1.0m / (decimal)_facingPreFlopThreeBet) : decimal.MinValue); } }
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
            return new StatVsHeroCallThreeBet();
        }
    }
}
