/*
 * Measures how often a player re-raised from the big blind when a re-raise was possible, as a
 * fraction of those chances. ProcessPlayerHand filters each hand and increments two counters with
 * Interlocked. Value, Denominator and MouseOverText read the totals, and Clone yields a new
 * instance with both counters at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromBB : StatBase
    {       
        /// <summary>
        /// Hands in which a three-bet was possible from the big blind; numThreeBets can never
        /// exceed this count.
        /// </summary>
        private int threeBetSample;
        /// <summary>
        /// Hands within that sample in which the three-bet was actually made.
        /// </summary>
        private int numThreeBets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both guards must pass before the sample grows; swapping their order would not change
            // the result.
            if (!playerhand.CouldThreeBet)
                return;

            if (playerhand.Position != PositionType.BigBlind)
                return;

            // Counted before DidThreeBet is checked so that declined chances stay in the
            // denominator. Interlocked keeps the count exact if calls overlap on several threads.
            Interlocked.Increment(ref this.threeBetSample);

            if (!playerhand.DidThreeBet)
                return;

            Interlocked.Increment(ref this.numThreeBets);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFrmBB";
            }
        }        

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFromBB 3Bet-BB -3BetInterfromBB ThreebetFromBB -notes"; 
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBetFromBB";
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
                return "401"; 
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical 3Bet Percentage\r\nFrom BB";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBets: " + this.numThreeBets.ToString() + "\r\nThreeBetSample: " + this.threeBetSample.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Fraction from 0 to 1: 4 three-bets in 20 chances gives 0.2. An empty sample
                // returns decimal.MinValue instead of dividing by zero.
                return this.threeBetSample > 0 ? new decimal(this.numThreeBets) * 1.0m / new decimal(this.threeBetSample) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the sample size, the base count behind Value, so a caller can see how
                // many chances the fraction rests on.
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
            // The new instance starts from zero; counts are not copied.
            return new StatThreeBetFromBB();
        }
    }
}
