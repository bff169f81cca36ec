/*
 * Counts check-raises against a flop continuation bet in pots where the player made or faced a
 * preflop three-bet. Among those hands, it tallies the ones whose flop action string begins with
 * the key-147826 prefix. The four-bet flags are not tested, so a hand carrying both three-bet and
 * four-bet flags counts here and in the 4-bet fold stat alike. The counters flow from
 * ProcessPlayerHand into Value and Denominator. The remaining properties are constants or strings
 * fetched by key.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseFoldVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Qualifying three-bet-pot hands; only ever incremented.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Subset of opportunities with the key-147826 prefix, so folds never exceeds opportunities
        /// once each hand's increments finish.
        /// </summary>
        private int folds;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DidThreeBet or FacingPreFlopThreeBet covers both sides of the three-bet. It is
            // tested before CheckRaiseFlop and the string length, so non-three-bet hands stop
            // early.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // The atomic increment keeps the count exact under parallel processing.
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // The prefix key matches the plain and 4-bet fold stats, so a hand counted as a
                // fold here is counted as a fold there too.
                if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147826)))
                {
                    System.Threading.Interlocked.Increment(ref this.folds);
                }
            }
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148054);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148112);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148262);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Sort key 146706 is shared with the 4-bet call stat and the other fold variants.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148350);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148430);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With zero opportunities there is no meaningful ratio, and decimal division would
                // throw.
                if (this.opportunities <= 0)
                {
                    // Because the sentinel is far below 0, a caller can tell it apart from any
                    // real ratio.
                    return decimal.MinValue;
                }
                // For example, 1 fold over 4 opportunities gives 1.0 / 4 = 0.25.
                return (decimal)this.folds * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Read without Interlocked, unlike the increments.
                return this.opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Counters are not copied; the clone starts empty and runs the constructor.
            return new StatCheckRaiseFoldVsFlopCBet3BetPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseFoldVsFlopCBet3BetPot()
        {
            // Also runs when Clone builds a new instance.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
