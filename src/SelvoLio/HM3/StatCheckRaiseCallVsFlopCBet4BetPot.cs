/*
 * Tallies, for each hand passed to ProcessPlayerHand, whether the player check-raised a flop
 * continuation bet in a pot where a preflop four-bet was made or faced. It then checks whether the
 * hand's flop action string begins with the key-146192 prefix. The two counters are the only
 * state. Every qualifying hand raises opportunities, and the subset with that prefix also raises
 * calls. Value turns them into a ratio and Denominator exposes the sample size. The other
 * properties return fixed labels and classification, and Clone hands out a fresh zeroed counter
 * set.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseCallVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Count of hands that passed the entry filter. It is the divisor in Value and is returned
        /// by Denominator; it only ever increases.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Qualifying hands whose flop action string starts with the key-146192 prefix. It is
        /// bumped only inside the opportunity branch, so once a hand's increments finish it never
        /// exceeds opportunities.
        /// </summary>
        private int calls;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Four conditions must all hold: a flop continuation bet faced, DidFourBet or
            // FacingPreFlopFourBet, CheckRaiseFlop, and a flop action string of at least three
            // characters. Short-circuiting means FlopActionsString is read only when the earlier
            // flags are true.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked keeps concurrent ProcessPlayerHand calls on one instance from losing
                // increments.
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // A qualifying hand with any other start still counts as an opportunity, so it
                // lowers the ratio rather than being ignored.
                if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146192)))
                {
                    System.Threading.Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Display text is fetched from tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg
                // by numeric key. Changing a key changes only what is shown, never what is
                // counted.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146890);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146948);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147098);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each of the six stat classes in this document returns this same category.
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same key, 146706, is returned by NumericalSortKey1 in the fold 3-bet, 4-bet
                // and raised-pot classes as well.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147186);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147266);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no opportunities, decimal.MinValue is returned instead of dividing, because
                // decimal division by zero throws.
                if (this.opportunities <= 0)
                {
                    return decimal.MinValue;
                }
                // new Decimal(10, 0, 0, false, 1) is 10 with one decimal place, that is 1.0, so
                // the result is the plain fraction. For example, 3 calls over 12 opportunities
                // gives 3.0 / 12 = 0.25, not 25.
                return (decimal)this.calls * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returned boxed as int, not decimal, unlike Value.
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
            // Clone creates a new instance rather than copying state: both counters start at zero
            // and the constructor runs again.
            return new StatCheckRaiseCallVsFlopCBet4BetPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseCallVsFlopCBet4BetPot()
        {
            // Runs on every construction, including each Clone, before any hand can be counted.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
