/*
 * Measures how often a player in the big blind three-bets when facing a steal. A hand is an
 * opportunity only if the player sits in the big blind, faces a steal and could three-bet. Among
 * those, hands with DidThreeBet add to the three-bet count. Both counters use Interlocked for
 * concurrent calls. Value is their ratio, and Clone returns a fresh instance at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRaiseStealBB : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. Failing any one leaves both counters untouched, so
            // hands where a three-bet was not possible do not dilute the ratio.
            if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || !playerhand.CouldThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref opportunities);
            // DidThreeBet is consulted only after the opportunity is counted, so the three-bet
            // count can never exceed the opportunities recorded here.
            if (!playerhand.DidThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref threeBets);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "S3B";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RStoBB";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RStoBB";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSteal;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "021";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise 3B in Big Blind facing Steal";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts behind Value, with three-bets first.
                return "3Bet: " + threeBets.ToString() + ", Opportunities: " + opportunities.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 4 three-bets from 16 opportunities gives 0.25. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                return (opportunities > 0) ? (threeBets * 1.0m) / opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseStealBB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseStealBB()
        {
        }

        private int threeBets;

        private int opportunities;
    }
}
