/*
 * Reports the share of early-position hands with a three-bet chance in which the player three-bet.
 * ProcessPlayerHand keeps only hands where a three-bet was possible and the seat is early
 * position, and it updates two counters atomically. The getters turn those counters into a ratio,
 * a denominator and tooltip text. Clone returns a new instance with no counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromEP : StatBase
    {        
        /// <summary>
        /// Early-position hands in which a three-bet was possible; this is the denominator of
        /// Value.
        /// </summary>
        private int threeBetSample;
        /// <summary>
        /// Of those hands, the ones in which the player three-bet; cannot exceed threeBetSample.
        /// </summary>
        private int threeBets;        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.CouldThreeBet)
                return;

            // Any seat other than early position is skipped with no counter touched.
            if (playerhand.Position != PositionType.EarlyPosition)
                return;

            // Counted before checking whether the three-bet happened, so passed-up chances lower
            // the ratio.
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
                return "3BetFrmEP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFromEP 3Bet-UTG ThreebetEP -notes";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBetFromEP";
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
                return "403"; 
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical 3Bet Percentage\r\nFrom EP";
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
                // Example: 2 three-bets in 10 chances gives 0.2. If there are no chances,
                // decimal.MinValue is returned rather than dividing by zero.
                return this.threeBetSample > 0 ? new decimal(this.threeBets) * 1.0m / new decimal(this.threeBetSample) : decimal.MinValue;
            }
        }        

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The sample size behind Value, returned so callers can judge how much data the
                // fraction rests on.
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
            // Fresh instance starting at zero; existing counts are not copied.
            return new StatThreeBetFromEP();
        }
    }
}
