using System;

namespace SelvoLio.HM3
{
    public class StatAllInEVAdjustedChips : StatBase
    {
        private System.Double _ExpectedAllinEarningsTotal;
        private System.Double _TotalNonEquityRelatedEarnings;
        private System.Double _ActualNetAmountWon;
        private System.Int32 _DealtAllinCounts;

        /// <summary>
        /// Only tournament hands are counted. Cash hands leave every field unchanged.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.IsTournament)
            {
                // This test splits hands into two groups. Qualifying all-in hands contribute their
                // expected earnings, and all other hands contribute their actual net result. This
                // way, each hand enters the total exactly once.
                if ((playerhand.StreetWentAllIn != StreetType.NoStreetType) && playerhand.EquityPctWhenAllIn != -1000)
                {
                    // Only the MouseOverText reads this count. Value does not use it.
                    System.Threading.Interlocked.Increment(ref _DealtAllinCounts);

                    {
                        // expected earnings for ALLIN
                        System.Double initialvalue1, computedvalue1;

                        do
                        {
                            // Save this._ExpectedAllinEarningsTotal to isolate the effect of 
                            // any thread that may update its value when the current
                            // thread is inside this loop
                            initialvalue1 = this._ExpectedAllinEarningsTotal;

                            // Update the value that is computed by the current thread
                            computedvalue1 = initialvalue1 + (System.Double)playerhand.ExpectedAllInEarningsForHand;
                        }
                        // If this._ExpectedAllinEarningsTotal is unchanged, update it's value with
                        // the value that is computed by the current thread; otherwise,
                        // repeat the loop
                        while (initialvalue1 != System.Threading.Interlocked.CompareExchange(ref this._ExpectedAllinEarningsTotal, computedvalue1, initialvalue1));
                    }

                    {
                        // actual earnings for ALLIN
                        System.Double initialvalue2, computedvalue2;

                        // Actual all-in results are kept for display only. Value does not add
                        // them.
                        do
                        {
                            // Save this._ActualNetAmountWon to isolate the effect of 
                            // any thread that may update its value when the current
                            // thread is inside this loop
                            initialvalue2 = this._ActualNetAmountWon;

                            // Update the value that is computed by the current thread
                            computedvalue2 = initialvalue2 + (System.Double)playerhand.NetAmountWon;
                        }
                        // If this._ActualNetAmountWon is unchanged, update it's value with
                        // the value that is computed by the current thread; otherwise,
                        // repeat the loop
                        while (initialvalue2 != System.Threading.Interlocked.CompareExchange(ref this._ActualNetAmountWon, computedvalue2, initialvalue2));
                    }
                }
                else
                {
                    // Not ALLIN; non equity realted earnings
                    System.Double initialvalue3, computedvalue3;

                    // Non-all-in hands, and all-in hands whose equity is -1000, add their real net
                    // amount won.
                    do
                    {
                        // Save this._TotalNonEquityRelatedEarnings to isolate the effect of 
                        // any thread that may update its value when the current
                        // thread is inside this loop
                        initialvalue3 = this._TotalNonEquityRelatedEarnings;

                        // Update the value that is computed by the current thread
                        computedvalue3 = initialvalue3 + (System.Double)playerhand.NetAmountWon;
                    }
                    // If this._TotalNonEquityRelatedEarnings is unchanged, update it's value with
                    // the value that is computed by the current thread; otherwise,
                    // repeat the loop
                    while (initialvalue3 != System.Threading.Interlocked.CompareExchange(ref this._TotalNonEquityRelatedEarnings, computedvalue3, initialvalue3));                    
                }
            }
        }

        public override string Header
        {
            get { return "AllIn EV adj Chips"; }
        }

        public override string SearchTerms
        {
            get { return "allinevadj,allinadjev,evadjusted, evnetall,ev$win,ev$net,ev adj,ev adj all in,all in,net $27,evv,ev chips"; }
        }
        public override string UserStatname
        {
            get { return "EV Adjusted Chips Won all in tournaments"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }
        public override string NumericalSortKey1
        {
            get { return "1"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "This stat represents the Chips won in tournaments and adjusted for your All-In equity"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by adding your [Chips Won] - [(Expected Chips Won - Pot) * (1- Hands equity %)] for all hands played\r\n"
                    + "Total Chips won = " + _TotalNonEquityRelatedEarnings.ToString("N") + "\r\n"
                    + "Expected Chips won = " + _ExpectedAllinEarningsTotal.ToString("N") + "\r\n"
                    + "Hand Count = " + _DealtAllinCounts.ToString() + "\r\n"
                    + "Chips won in non equity situations = " + _ActualNetAmountWon.ToString("N") 
                    ;
            }
        }
        public override object Value
        {
            get
            { 
                // The result is the expected all-in earnings plus the actual earnings from other
                // hands, cast to Int32, which drops the fraction. For example, 1500.7 + 200.6 =
                // 1701.3 becomes 1701. A total beyond the Int32 range does not fit in the result.
                return (Int32)(this._ExpectedAllinEarningsTotal + this._TotalNonEquityRelatedEarnings);
            }
        }

        public override object Denominator
        {
            // No denominator is returned because the aggregator sums values rather than averaging
            // them.
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Chips; }
        }
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                return StatCashTourneyFilter.TourneyOnly;
            }
        }

        /// <summary>
        /// The getter always reports chips. Values passed to the setter are stored in the base
        /// class but are never returned by this getter.
        /// </summary>
        public override CurrencyType CurrencyType
        {
            get
            {
                return CurrencyType.Chips;
            }
            set
            {
                base.CurrencyType = value;
            }
        }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed totals.
            return new StatAllInEVAdjustedChips();
        }
    }
}
