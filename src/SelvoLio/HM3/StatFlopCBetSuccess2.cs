
/*
 * Measures how often a made flop continuation bet succeeds when exactly three players saw the
 * flop. ProcessPlayerHand adds one attempt per qualifying hand and one win when that attempt
 * succeeded. Value reports wins divided by attempts. It mirrors the two-player stat, differing
 * only in the player count, labels and sort key.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCBetSuccess2 : StatBase
    {
        /// <summary>
        /// Made c-bets on three-player flops; the divisor of Value.
        /// </summary>
        private int _countFlopCbetToOpponents2 = 0;
        /// <summary>
        /// Attempts also marked successful; never larger than the attempt count.
        /// </summary>
        private int _countFlopCbetSimultaneousToOpponents2 = 0;

        /// <summary>
        /// Only an exact count of 3 players seeing the flop qualifies; 2 or 4 leave both counters
        /// unchanged.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Case 1) Flop continuation bet was made and two opponents
            if (!playerhand.FlopContinuationBetMade || playerhand.NumberOfPlayersSawFlop != 3) return;
            // Counted first so unsuccessful c-bets still enter the divisor.
            System.Threading.Interlocked.Increment(ref this._countFlopCbetToOpponents2);
            if (!playerhand.FlopContinuationBetSuccess) return;
            System.Threading.Interlocked.Increment(ref this._countFlopCbetSimultaneousToOpponents2);
        }

        public override string Header
        {
            get
            {
                return "CBet Success Vs 2";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBetSuccessVs2";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Flop CBet Success Vs 2 Opps";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "B";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-bet success preflop when there are two opponents and having attempted a C-bet";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Flop CBet Attempts: " + this._countFlopCbetToOpponents2.ToString() + ", CBet Wins: " + this._countFlopCbetSimultaneousToOpponents2.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 2 wins in 8 attempts gives 0.25; zero attempts yields the
                // decimal.MinValue sentinel rather than a division by zero.
                return _countFlopCbetToOpponents2 > 0 ? ((decimal)_countFlopCbetSimultaneousToOpponents2 * 1.0M) / ((decimal)this._countFlopCbetToOpponents2) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._countFlopCbetToOpponents2;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns a zeroed instance; this object's counts are not copied.
            return new StatFlopCBetSuccess2();
        }
    }
}
