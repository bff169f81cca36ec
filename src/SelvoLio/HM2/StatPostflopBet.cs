/*
 * Counts how often a player bets on a postflop street out of the streets where they either checked
 * or bet, and reports it as a percentage. ProcessPlayerHand adds to two counters once per street
 * for flop, turn and river, and Value divides them when read. Interlocked increments let several
 * threads feed hands into one instance.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopBet : StatBase
    {
        #region fields

        /// <summary>
        /// Streets on which the player bet; each increment comes right after one to
        /// _opportunityCount, so it never exceeds that count.
        /// </summary>
        int _betCount = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// Each street is judged on its own, so one hand adds up to three opportunities. Streets
        /// where the player neither checked nor bet are skipped. Example: bet flop, check turn, no
        /// river gives 2 opportunities and 1 bet.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.SawFlop && (playerhand.CheckFlop || playerhand.BetFlop))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.BetFlop) Interlocked.Increment(ref _betCount);
            }
            if (playerhand.SawTurn && (playerhand.CheckTurn || playerhand.BetTurn))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.BetTurn) Interlocked.Increment(ref _betCount);
            }
            if (playerhand.SawRiver && (playerhand.CheckRiver || playerhand.BetRiver))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.BetRiver) Interlocked.Increment(ref _betCount);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopBet"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopBet"; }
        }
        public override string UserStatname
        {
            get { return "PostflopBet"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.PostflopOverall; }
        }
        public override string NumericalSortKey1
        {
            get { return "1"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Post-Flop Bet: percentage of times player bets post-flop."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // The 1.0M factor forces decimal division, so the example above gives 0.5 rather than
            // integer 0. With no opportunities it returns decimal.MinValue instead of dividing by
            // zero.
            get { return _opportunityCount > 0 ? _betCount * 1.0M / _opportunityCount : decimal.MinValue; }
        }
        public override object Denominator
        {
            get { return _opportunityCount; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion // properties

        #region copy

        public override object Clone()
        {
            // Returns a new instance with both counters at zero; counts are not copied.
            return new StatPostflopBet();
        }

        #endregion // copy
    }
}
