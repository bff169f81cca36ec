using System;

namespace SelvoLio.HM3
{
    public class StatAllInEVAdjustedWinnings : StatBase
    {
        private System.Double _ExpectedAllinEarningsTotal;
        private System.Double _TotalNonEquityRelatedEarnings;
        private System.Double _ActualNetAmountWon;
        private System.Int32 _DealtAllinCounts;

        /// <summary>
        /// This applies the same split as the chips stat, but without a tournament check here.
        /// Cash-only selection relies on CashTourneyFilter.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands whose equity equals -1000 are routed to the non-equity branch and count at
            // their actual result.
            if ((playerhand.StreetWentAllIn != StreetType.NoStreetType) && playerhand.EquityPctWhenAllIn != -1000)
            {
                // This count appears only in the MouseOverText.
                System.Threading.Interlocked.Increment(ref _DealtAllinCounts);

                {
                    // expected earnings for ALLIN
                    System.Double initialvalue1, computedvalue1;

                    // The double total is updated with a compare-exchange retry loop so that
                    // concurrent callers do not lose additions.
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

                // Non-all-in hands contribute their real net amount won.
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

        public override string Header
        {
            get { return "AllIn EV adj $"; }
        }

        public override string SearchTerms
        {
            get { return "allinevadj,allinadjev,evadjusted,evnetall,ev$win,ev$net,ev $ adj,ev adj all in,evv,ev$"; }
        }
        public override string UserStatname
        {
            get { return "EV Adjusted Winnings all in cash games"; }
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
            get { return "This stat represents the Winnings in cash games and adjusted for your All-In equity"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by adding your [$ Won] - [(Expected $ Won - Pot) * (1- Hands equity %)] for all hands played\r\n"
                    + "Total $ won = " + _TotalNonEquityRelatedEarnings.ToString("N") + "\r\n"
                    + "Expected $ won = " + _ExpectedAllinEarningsTotal.ToString("N") + "\r\n"
                    + "Hand Count = " + _DealtAllinCounts.ToString() + "\r\n"
                    + "$ won in non equity situations = " + _ActualNetAmountWon.ToString("N") 
                    ;
            }
        }
        public override object Value
        {
            get 
            {
                // The result is returned as a double without truncation, unlike the chips stat.
                // For example, 12.50 expected plus -3.25 actual gives 9.25.
                return this._ExpectedAllinEarningsTotal + this._TotalNonEquityRelatedEarnings;
            }
        }

        public override object Denominator
        {
            // The result is a sum, so it has no denominator.
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Currency; }
        }
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        public override object Clone()
        {
            // Returns a fresh instance with empty totals.
            return new StatAllInEVAdjustedWinnings();
        }
    }
}
