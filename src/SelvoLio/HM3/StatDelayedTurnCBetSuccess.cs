/*
 * This is the same measure as the raised-pot success stat, but it does not exclude hands where the
 * player three-bet or four-bet. Among hands where the player checked the flop, passed on a flop
 * continuation bet and called the turn, it gives the share that ended before the river.
 * ProcessPlayerHand raises two per-instance counters atomically, and Value divides them.
 */
using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetSuccess : StatBase
    {
        int denominator = 0;
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // These are exact, case-sensitive matches: the flop must be just "x" and the turn just
            // "c", so a longer line like "xc" or uppercase letters are not counted.
            if (!playerhand.SawTurn ||
                    playerhand.FlopContinuationBetPossible == false ||
                    playerhand.FlopContinuationBetMade == true ||
                    playerhand.FlopActionsString != (string)"x" ||
                    playerhand.TurnActionsString != (string)"c")
                return;

            // Interlocked keeps increments from being lost if several threads feed hands into the
            // same instance.
            Interlocked.Increment(ref denominator);

            // After the filter, only SawRiver can end the hand here. A hand that reached the river
            // counts as an opportunity but not as made.
            if (playerhand.SawRiver || playerhand.TurnActionsString != (string)"c")
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"NTCSF%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"CBET"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Not Took Delayed Turn CBet Success %"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBET703"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Not Took Delayed Turn CBet Success %"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)""; }
        }

        public override object Value
        {
            // Yields a 0 to 1 fraction, e.g. 1 made of 5 gives 0.2, and decimal.MinValue when no
            // hand qualified.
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
            // Returns a new tracker with zeroed counts.
            return new StatDelayedTurnCBetSuccess();
        }
    }
}
