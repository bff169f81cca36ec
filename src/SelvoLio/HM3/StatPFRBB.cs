/*
 * Counts big-blind opportunities and raises. Hands count only when they are playable, in the big
 * blind, and not flagged as allowing no preflop raise because of stack sizes. Among those, a hand
 * counts as a raise when its preflop action string starts with "R". Value divides raises by
 * opportunities. Unlike the stats that use a decimal.MinValue sentinel, it returns 0 when there
 * are no opportunities. Counters are incremented with Interlocked so concurrent calls keep every
 * count.
 */
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Hands played from the big blind, and how many of them have a preflop action string beginning
    /// with "R".
    /// </summary>
    public class StatPFRBB : StatBase
    {
        /// <summary>
        /// Qualifying big-blind hands; the denominator of Value and Denominator.
        /// </summary>
        private int IsInBB;
        /// <summary>
        /// Qualifying hands whose action string begins with "R"; never larger than IsInBB.
        /// </summary>
        private int DidPFR;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Any one failing condition returns before either counter changes, so excluded hands
            // affect neither the raise count nor the base.
            if ((playerhand.IsHandPlayable == false)
                || (playerhand.Position != PositionType.BigBlind)
                || (playerhand.NoPfrPossibleDueToStackSizes == true)) return;
 
            System.Threading.Interlocked.Increment(ref IsInBB);

            // Only the first action is checked: "RC" counts as a raise, while "CR" does not.
            if (playerhand.PreFlopActionsString.StartsWith("R")){
            	System.Threading.Interlocked.Increment(ref DidPFR);
			}

        }	
        public override string Header
        {
            get
            {
                return "%PFRBB";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "pfr from bb,preflop from bb,raise % from bb,percentage of preflop raises when in big blind,percentage of preflop raise from bb,bb pfr%,big blind pfr%,bb pfr percent,bb pfr percentage perc,big blind pfr,big blind pfr percent,big blind pfr percentage,big blind raise percentage,bb raise percentage,bb raise %,big blind raise %,pfr bb,bbpfr,pfr when in bb,pfr while in bb,percentage pfr bb,pfr % bb,pr bb%,pfr in bb,pfr % in bb,percentage pfr in bb,bb pfr,pfr percentage of bb,pfr percentage from big blind,pfr from big blind,pfr% from big blind,pfr% of big blind,pfr item in big blind,percentage opened pot in bb,pr open from bb,percent raise when in big blind,percent raise from big blind,pr% bb,raise percentage of big blinds,percent pfr when in bb,percent pfr bb,pfr in big blind,pfr when big blind,pfr percentage in big blinds,pr perc of bb,bb pr,pr bb perc,pr perc of bb,bb pr pct,bb pr%,bbpr,pfr items when in bb,pfr item when in bb,percent that pfr when in big blinds,pfr% big blind,preflop raise from big blind,pre-flop raising percentage from the big blind,pr option in bb,pr option in big blind,pre-flop raise % of bb,fold blind,percent of pf raise within bb";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "pf_raise_blind_perc";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.PFR;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "01";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Preflop Raise % in From the Blinds";
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Built from the live counters each time it is read.
                return "Times in BB: " + IsInBB.ToString() + " Times raised: " + DidPFR.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // Decimal division: 4 raises in 25 hands gives 0.16. No qualifying hands returns
                // 0, not decimal.MinValue.
                return (IsInBB > 0) ? DidPFR * 1.0M / IsInBB : 0M;
            }
        }
        public override object Denominator
        {
            get
            {
                return IsInBB;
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
        // New instance with both counters at zero.
        return new StatPFRBB();
        }
        public StatPFRBB()
        {

        }

    } // class StatPFRBB
} // namespace
