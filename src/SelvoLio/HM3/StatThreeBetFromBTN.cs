/*
 * Tracks how often a player three-bet from the button out of the hands where a three-bet was
 * possible in that seat. ProcessPlayerHand screens each hand, then raises the sample counter and
 * possibly the three-bet counter, both atomically. The getters derive the ratio, the tooltip text
 * and the denominator from those two shared fields. Clone gives a new instance with the counters
 * reset.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromBTN : StatBase
    {        
        /// <summary>
        /// Chances to three-bet from the button; this is the denominator of Value.
        /// </summary>
        private int threeBetSample;
        /// <summary>
        /// Three-bets actually made in those chances; never larger than threeBetSample.
        /// </summary>
        private int threeBets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.CouldThreeBet)
                return;

            // Hands from any seat other than the button are ignored entirely and affect neither
            // counter.
            if (playerhand.Position != PositionType.Button)
                return;

            // The sample grows before the outcome is checked, so a chance that was passed up still
            // counts against the percentage.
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
                return "3BetFrmBTN";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3BetFromBTN 3Bet-SB ThreebetBTN -notes";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ThreeBetFromBTN";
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
                return "404"; 
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical 3Bet Percentage\r\nFrom BTN";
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
                // Example: 3 three-bets out of 15 chances gives 0.2. With a zero sample,
                // decimal.MinValue is returned as a no-data marker rather than causing a
                // divide-by-zero.
                return this.threeBetSample > 0 ? new decimal(this.threeBets) * 1.0m / new decimal(this.threeBetSample) : decimal.MinValue;
            }
        }        

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The raw chance count, returned so the fraction can be weighed by how many hands
                // support it.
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
            // Fresh instance with both counters at zero; nothing is copied from this one.
            return new StatThreeBetFromBTN();
        }
    }
}
