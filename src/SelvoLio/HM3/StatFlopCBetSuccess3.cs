
/*
 * Measures how often a made flop continuation bet succeeds when four or more players saw the flop.
 * ProcessPlayerHand counts each qualifying attempt and, nested inside that, each success. Value
 * reports successes divided by attempts. It mirrors the two- and three-player stats but uses an
 * open-ended lower bound instead of an exact count.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCBetSuccess3 : StatBase
    {
        /// <summary>
        /// Made c-bets on flops seen by at least four players; the divisor of Value.
        /// </summary>
        private int _countFlopCbetToOpponents3 = 0;
        /// <summary>
        /// Attempts also marked successful; never larger than the attempt count.
        /// </summary>
        private int _countFlopCbetSimultaneousToOpponents3 = 0;

        /// <summary>
        /// The test is below 4, so a flop seen by 4, 5 or more players qualifies while 2 or 3 do
        /// not.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Case 1) Flop continuation bet was made and three opponents or more
            if (!playerhand.FlopContinuationBetMade || playerhand.NumberOfPlayersSawFlop < 4) return;
            // Counted first so unsuccessful c-bets still enter the divisor.
            System.Threading.Interlocked.Increment(ref this._countFlopCbetToOpponents3);
            if (!playerhand.FlopContinuationBetSuccess) return;
            System.Threading.Interlocked.Increment(ref this._countFlopCbetSimultaneousToOpponents3);
        }

        public override string Header
        {
            get
            {
                return "CBet Success Vs 3+";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBetSuccessVs3";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Flop CBet Success Vs 3+ Opps";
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
                return "C";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-bet success preflop when there are three opponents or more and having attempted a C-bet";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Flop CBet Attempts: " + this._countFlopCbetToOpponents3.ToString() + ", CBet Wins: " + this._countFlopCbetSimultaneousToOpponents3.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 1 win in 4 attempts gives 0.25; zero attempts yields decimal.MinValue
                // rather than a division by zero.
                return _countFlopCbetToOpponents3 > 0 ? ((decimal)_countFlopCbetSimultaneousToOpponents3 * 1.0M) / ((decimal)this._countFlopCbetToOpponents3) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._countFlopCbetToOpponents3;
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
            return new StatFlopCBetSuccess3();
        }
    }
}
