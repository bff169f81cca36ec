/*
 * Among hands where the player checked the flop, passed on a flop continuation bet, did not
 * three-bet or four-bet, and then called the turn, this measures how often the hand ended before
 * the river. ProcessPlayerHand feeds two per-instance counters, and Value turns them into a
 * fraction. Denominator and MouseOverText expose the raw count, and Clone hands out a fresh
 * instance.
 */
using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetRaisedPotSuccess : StatBase
    {
        /// <summary>
        /// Counts hands that pass every filter in ProcessPlayerHand; numerator is always a subset
        /// of it, so Value stays between 0 and 1.
        /// </summary>
        int denominator = 0;
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The action strings are compared exactly and case-sensitively, so the flop must be
            // the single lowercase "x" and the turn the single lowercase "c". An uppercase "X" or
            // a longer line such as "xc" drops the hand.
            if (!playerhand.SawTurn ||
                    playerhand.FlopContinuationBetPossible == false ||
                    playerhand.FlopContinuationBetMade == true ||
                    playerhand.FlopActionsString != (string)"x" ||
                    playerhand.TurnActionsString != (string)"c" ||
                    playerhand.DidThreeBet == true ||
                    playerhand.DidFourBet == true)
                return;

            Interlocked.Increment(ref denominator);

            // Given the filter above, only SawRiver decides here: a called turn with no river seen
            // counts as made.
            if (playerhand.SawRiver || playerhand.TurnActionsString != (string)"c")
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"NTCRSF%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"CBET"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Not Took Delayed Turn CBet Raised Pot Success %"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBET702"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Not Took Delayed Turn CBet Raised Pot Success %"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)""; }
        }

        public override object Value
        {
            // This is a fraction, not a value times 100: 3 made out of 4 gives 0.75. With no
            // opportunities it returns decimal.MinValue instead of dividing by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (denominator > 0 ? ((decimal)(numerator) * 1.0M) / (decimal)denominator : decimal.MinValue); }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with both tallies at zero; counts are not copied.
            return new StatDelayedTurnCBetRaisedPotSuccess();
        }
    }
}
