/*
 * Measures how often a player calls a flop bet when in position. ProcessPlayerHand counts each
 * hand where the player was in position and faced a bet as an opportunity, and counts a call
 * separately. Value, Denominator and MouseOverText read those two counters, and Clone produces a
 * fresh tracker with no counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCallInPosition : StatBase
    {
        private int opportunities;
        private int calls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both flags are required: facing a bet out of position, or being in position without
            // facing a bet, leaves the counters untouched.
            if (playerhand.InPositionOnFlop && playerhand.FlopFacingBet)
            {
                Interlocked.Increment(ref opportunities);
                // Only calls are counted here. Folds and raises in the same spot still count as
                // opportunities, so they lower Value.
                if (playerhand.FlopFacingBetCall)
                {
                    Interlocked.Increment(ref calls);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CallIP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCallInPosition"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Call In Position"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "6"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCallCheckRaise"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return "Opp: " + opportunities.ToString() +"\nPlayer Call: " + calls.ToString(); 
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Calls over opportunities as a fraction, since the decimal constant is 1.0: 1
                // call in 4 spots gives 0.25. decimal.MinValue marks a player with no
                // opportunities.
                return opportunities > 0 ? (decimal)calls * new decimal(10, 0, 0, false, 1) / (decimal)opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return opportunities; }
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
            // New instance with counters at zero.
            return new StatFlopCallInPosition();
        }
    }
}
