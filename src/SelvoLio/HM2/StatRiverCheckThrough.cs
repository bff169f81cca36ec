/*
 * Tallies how a player acts on the river when in position, splitting those hands into bets and
 * checks, and reports the checked share as Value. ProcessPlayerHand is called once per hand and
 * updates the counters with atomic increments, so calls from several threads don't lose counts.
 * Value, Denominator and MouseOverText read the same two counters, and Clone hands back a fresh
 * instance with zeroed counts.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCheckThrough : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player is not in position on the river leave both counters
            // unchanged.
            if (playerhand.InPositionOnRiver)
            {
                // Bet is tested first, so a hand flagged as both bet and check counts once, as a
                // bet.
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref nBetCount);
                else if (playerhand.CheckRiver)
                    Interlocked.Increment(ref nCheckCount);
            }
        }

        private int nBetCount;

        private int nCheckCount;

        public override string Header => "Check % (previous player checked Flop & Turn)";

        public override string SearchTerms => "Zusammengefasst pre flop pre raise fold neue spiele neue spiele gelöscht";

        public override string UserStatname => "River-Check-Through";

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "04000";

        public override string HeaderMouseOverText => "Win Fld ist Anzahl der Win Fold einstein ist Anzahl der Chance. For example Win % = 10 means player starts with K 9 who raises the button then folds to a aktie small blind 3bets ";

        public override string MouseOverText => "Flop Aggression: Bet-" + nBetCount + ", Check-" + nCheckCount;

        /// <summary>
        /// Example: 3 bets and 1 check give 1 / 4 = 0.25. With no sample it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => nBetCount + nCheckCount > 0 ? nCheckCount * 1.0M / (nBetCount + nCheckCount) : decimal.MinValue;

        public override object Denominator => nBetCount + nCheckCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new empty stat and copies none of the counts.
            return new StatRiverCheckThrough();
        }
    }
}
