/*
 * Counts check-raises against a flop continuation bet in pots where the player made or faced a
 * preflop four-bet. Among those hands, it tallies the ones whose flop action string starts with
 * the key-147826 prefix. The filter matches the 4-bet call stat except for the prefix key. So both
 * stats share a denominator over the same hands and differ only in which prefix they count.
 * ProcessPlayerHand feeds the counters, Value and Denominator read them, and the other members are
 * constants.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Qualifying four-bet-pot hands, used as both the divisor and the Denominator.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Opportunities with the key-147826 prefix. It rises only after opportunities has risen
        /// for the same hand.
        /// </summary>
        private int folds;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The three-bet flags are not consulted, so only the four-bet flags decide which pot
            // type counts here.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked.Increment is atomic, so two threads finishing hands together both
                // get counted.
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // The prefix string is fetched afresh for each qualifying hand.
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
                // The header, search terms, name and both tooltips use five distinct keys, unlike
                // the plain fold stat, which reuses one key for three of them.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148524);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148582);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148732);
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
                // The sort key is the same as the 3-bet fold variant's, so the two share a sort
                // value.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148820);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148900);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The sentinel path applies until the first qualifying hand arrives.
                if (this.opportunities <= 0)
                {
                    return decimal.MinValue;
                }
                // For example, 6 folds over 10 opportunities gives 6.0 / 10 = 0.6.
                return (decimal)this.folds * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed opportunity count, for example 10 in the case above.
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
            // The new object has both counters at zero.
            return new StatCheckRaiseFoldVsFlopCBet4BetPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseFoldVsFlopCBet4BetPot()
        {
            // Repeats for each instance and each clone.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
