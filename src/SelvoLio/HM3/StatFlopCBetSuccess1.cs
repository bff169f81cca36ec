
/*
 * Measures how often a made flop continuation bet succeeds when exactly two players saw the flop.
 * ProcessPlayerHand adds one attempt per qualifying hand and one win when that attempt succeeded.
 * Value divides wins by attempts. The Success2 and Success3 classes repeat this for three and for
 * four or more players.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCBetSuccess1 : StatBase
    {
        /// <summary>
        /// Made c-bets on two-player flops; the divisor of Value.
        /// </summary>
        private int _countFlopCbetToOpponents1 = 0;
        /// <summary>
        /// Attempts also flagged FlopContinuationBetSuccess, so never more than the attempt count.
        /// </summary>
        private int _countFlopCbetSimultaneousToOpponents1 = 0;

        /// <summary>
        /// Hands with no made c-bet, or where any number other than 2 saw the flop, change neither
        /// counter.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Case 1) Flop continuation bet was made and headsup
            if (!playerhand.FlopContinuationBetMade || playerhand.NumberOfPlayersSawFlop != 2) return;
            // Counted before the success check so failed attempts still lower the ratio.
            System.Threading.Interlocked.Increment(ref this._countFlopCbetToOpponents1);
            if (!playerhand.FlopContinuationBetSuccess) return;
            System.Threading.Interlocked.Increment(ref this._countFlopCbetSimultaneousToOpponents1);
        }

        public override string Header
        {
            get
            {
                return "CBet Success Pre";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBetSuccessPre";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Flop CBet Success Pre";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }
        /// <summary>
        /// Key A here, B and C in the three-player and four-plus variants.
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                return "A";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-bet success preflop when heads-up and having attempted a C-bet";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Flop CBet Attempts: " + this._countFlopCbetToOpponents1.ToString() + ",  CBet Wins: " + this._countFlopCbetSimultaneousToOpponents1.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 7 wins in 10 attempts gives 0.7; with no attempts decimal.MinValue is
                // returned instead of dividing by zero.
                return _countFlopCbetToOpponents1 > 0 ? ((decimal)_countFlopCbetSimultaneousToOpponents1 * 1.0M) / ((decimal)this._countFlopCbetToOpponents1) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._countFlopCbetToOpponents1;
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
            return new StatFlopCBetSuccess1();
        }
    }
}
