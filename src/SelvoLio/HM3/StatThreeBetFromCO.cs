/*
 * Works out what fraction of the possible three-bet spots in the cutoff a player actually
 * three-bet. Every hand passes through ProcessPlayerHand, which applies two filters and then bumps
 * shared counters with Interlocked. Value, Denominator and MouseOverText later read those
 * counters, and Clone supplies a clean instance whose counts begin at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromCO : StatBase
    {        
        /// <summary>
        /// Cutoff hands in which a three-bet was possible; this forms the denominator.
        /// </summary>
        private int threeBetSample;
        /// <summary>
        /// Cutoff hands in which the three-bet was made; always at most threeBetSample.
        /// </summary>
        private int threeBets;        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.CouldThreeBet)
                return;

            // Only the cutoff qualifies; every other seat returns before any counter changes.
            if (playerhand.Position != PositionType.Cutoff)
                return;

            // Incremented ahead of the DidThreeBet check so that declined chances are included in
            // the sample.
            Interlocked.Increment(ref this.threeBetSample);

            if (!playerhand.DidThreeBet)
                return;

            Interlocked.Increment(ref this.threeBets);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFrmCO";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFromCO 3Bet-HJ ThreebetCO -notes";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBetFromCO";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "405"; 
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical 3Bet Percentage\r\nFrom CO";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBets: " + this.threeBets.ToString() + "\r\nThreeBetSample: " + this.threeBetSample.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 5 three-bets from 25 chances gives 0.2, a fraction rather than a
                // percentage. Zero chances yields decimal.MinValue instead of dividing by zero.
                return this.threeBetSample > 0 ? new decimal(this.threeBets) * 1.0m / new decimal(this.threeBetSample) : decimal.MinValue;
            }
        }        

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Exposes the chance count that the fraction in Value is based on.
                return this.threeBetSample;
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
            // Returns a zeroed instance; the current counts are not carried over.
            return new StatThreeBetFromCO();
        }
    }
}
