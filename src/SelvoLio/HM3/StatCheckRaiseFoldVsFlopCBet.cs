/*
 * Counts how often a player who check-raised against a flop continuation bet then had a flop
 * action string starting with the key-147826 prefix, in any pot type. No preflop condition is
 * applied. Each hand counted by the 3-bet, 4-bet or raised-pot fold stats in this document also
 * counts here, since their filters only add conditions to this one. ProcessPlayerHand updates the
 * counters, Value turns them into a fraction, and the remaining properties supply constant labels.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseFoldVsFlopCBet : StatBase
    {
        /// <summary>
        /// Every hand that faced a flop continuation bet, check-raised the flop, and has at least
        /// three flop action characters.
        /// </summary>
        private int opportunities;
        /// <summary>
        /// Opportunities whose flop action string starts with the key-147826 prefix; this is the
        /// prefix shared by all fold variants here.
        /// </summary>
        private int folds;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // There are only three conditions, and no preflop flags are tested, so pots of every
            // size mix together in this count.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                System.Threading.Interlocked.Increment(ref this.opportunities);
                // Any other start still leaves the hand in the denominator; for example, 2
                // prefixed hands in 8 qualifying give 0.25.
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147836);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147876);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Key 147982 is reused by HeaderMouseOverText and MouseOverText below, so all
                // three return the same text.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147982);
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
                // This sort key, 148044, is distinct from the 146706 shared by the other fold
                // variants.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(148044);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147982);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147982);
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returning early keeps the decimal division from throwing when no hand has
                // qualified yet.
                if (this.opportunities <= 0)
                {
                    return decimal.MinValue;
                }
                // Because the multiplier is 1.0 rather than 100, the result stays a fraction, such
                // as 0.25 for 2 folds in 8 opportunities.
                return (decimal)this.folds * new Decimal(10, 0, 0, false, 1) / (decimal)this.opportunities;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This is the raw count of qualifying hands.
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
            // The fresh instance shares nothing with this one, and its counters begin at zero.
            return new StatCheckRaiseFoldVsFlopCBet();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatCheckRaiseFoldVsFlopCBet()
        {
            // Runs for every instance, including clones.
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }
    }
}
