/*
 * Measures how often a player who check-raised a flop continuation bet in a single-raised pot then
 * had a flop action string starting with the key-146192 prefix. A single-raised pot here means a
 * preflop raise with no three-bet or four-bet flag. ProcessPlayerHand is the only writer of the
 * two counters. It raises opportunities for each hand passing the filter, and raises calls for the
 * subset with the prefix. Value reads both to give a fraction, and Denominator reports the
 * opportunity count. Every other member returns a constant or a string fetched by key.
 */
namespace SelvoLio.HM3
{
    using System;

    public class StatCheckRaiseCallVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Hands that passed the raised-pot filter; the divisor for Value.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Hands among the opportunities whose flop action string begins with the key-146192
        /// prefix, the same prefix the 4-bet call stat uses.
        /// </summary>
        private int calls;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop part passes if any one of four things is true: DidPfr, facing a Raiser,
            // facing RaiserPlusCallers, or a preflop action string longer than one character. So a
            // hand with none of the raise flags but a two-character preflop string still
            // qualifies. Any three-bet or four-bet flag excludes the hand, which keeps those pots
            // out of this stat. All conditions are in one && chain, so the first false term stops
            // evaluation.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPfr || (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser) || ((playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers) || (playerhand.PreFlopActionsString.Length > 1))) && (playerhand.CheckRaiseFlop && ((playerhand.FlopActionsString.Length > 2) && (!playerhand.DidThreeBet && (!playerhand.FacingPreFlopThreeBet && (!playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet))))))
            {
                // Interlocked avoids lost updates when several threads feed the same instance.
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // The prefix is fetched again on every qualifying hand rather than being cached.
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
                // The header, search terms, name and both tooltips each use their own key; none
                // are shared with the 4-bet call class.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147360);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147408);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147562);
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
                // This sort key, 147648, differs from the 146706 used by most sibling stats, so
                // this stat's numeric sort key differs from most siblings'.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147648);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147658);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147728);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The guard also covers a negative count, though increments alone never make the
                // count negative.
                if (this.opportunities <= 0)
                {
                    // decimal.MinValue is a sentinel for "no data" and cannot be a real ratio,
                    // since real ratios lie between 0 and 1.
                    return decimal.MinValue;
                }
                // The ratio is multiplied by 1.0, so 5 calls over 20 opportunities yields 5.0 / 20
                // = 0.25.
                return (decimal)this.calls * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Lets callers weigh this stat's ratio by the number of hands behind it.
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
            // The clone gets zeroed counters; accumulated calls and opportunities are not carried
            // over.
            return new StatCheckRaiseCallVsFlopCBetRaisedPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseCallVsFlopCBetRaisedPot()
        {
            // Called from the constructor, so it runs before the instance is usable and again for
            // each clone.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
