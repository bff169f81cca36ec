/*
 * Measures how often a player who check-raised a flop continuation bet in a raised pot with no
 * three-bet or four-bet had a flop action string starting with the key-147826 prefix. The filter
 * matches the raised-pot call stat exactly, so both stats have the same opportunities. Only the
 * counted prefix differs between them. Hands with any three-bet or four-bet flag are left to the
 * 3-bet and 4-bet fold stats. The counters pass from ProcessPlayerHand to Value and Denominator.
 */
namespace SelvoLio.HM3
{
    using System;

    public class StatCheckRaiseFoldVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Single-raised-pot check-raises that passed the filter.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Those opportunities starting with the key-147826 prefix.
        /// </summary>
        private int folds;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop part is satisfied by DidPfr, a Raiser or RaiserPlusCallers facing type,
            // or a preflop action string of two or more characters. For example, a hand with none
            // of the raise flags but a two-character preflop string still qualifies. Four separate
            // negated flags then exclude every three-bet and four-bet pot, and the chain stops at
            // the first false term.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPfr || (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser) || ((playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers) || (playerhand.PreFlopActionsString.Length > 1))) && (playerhand.CheckRaiseFlop && ((playerhand.FlopActionsString.Length > 2) && (!playerhand.DidThreeBet && (!playerhand.FacingPreFlopThreeBet && (!playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet))))))
            {
                // Atomic, so parallel hand processing cannot drop a count.
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // This prefix key matches the other fold stats, so the folds counted here are a
                // subset of those in the plain fold stat.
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148994);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(149042);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(149196);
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
                // Key 146706 is shared with the other pot-type fold variants, so they all return
                // the same sort value.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(149282);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(149352);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // No qualifying hands yet means no ratio, so the method returns the sentinel
                // instead of dividing.
                if (this.opportunities <= 0)
                {
                    // decimal.MinValue cannot be mistaken for a real ratio, which always lies
                    // between 0 and 1.
                    return decimal.MinValue;
                }
                // For example, 4 folds over 16 opportunities gives 4.0 / 16 = 0.25.
                return (decimal)this.folds * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows how many hands the ratio rests on; 16 in the example above.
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
            // The clone does not inherit any counts; both start at zero.
            return new StatCheckRaiseFoldVsFlopCBetRaisedPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseFoldVsFlopCBetRaisedPot()
        {
            // Executed on every construction, including instances made by Clone.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
