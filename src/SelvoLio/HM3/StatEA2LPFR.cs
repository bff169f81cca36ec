/*
 * Computes the share of early-position hands facing two or more limpers in which the player
 * raised, leaving out hands where stack sizes made raising impossible. Each call to
 * ProcessPlayerHand may add one opportunity and, if the preflop action string starts with "R", one
 * made raise. Value and MouseOverText read those counts, and Clone starts a new tally.
 */
using System;
using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Early position preflop raise rate facing two or more limpers. It uses the same "R" test and
    /// stack size exclusion as the one limper version.
    /// </summary>
    public class StatEA2LPFR : StatBase
    {
        /// <summary>
        /// The denominator counts opportunities; the numerator holds the subset whose action string
        /// started with a raise.
        /// </summary>
        int denominator = 0;
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // TwoOrMoreLimpers is a separate enum value from OneLimper, so a hand lands in this
            // stat or in the one-limper raise stat, never both.
            if (playerhand.Position != PositionType.EarlyPosition ||
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers ||
                playerhand.NoPfrPossibleDueToStackSizes)
                return;

            // The opportunity is counted before the raise test, so a hand that passes the filters
            // adds to the denominator even when no raise follows.
            Interlocked.Increment(ref denominator);

            // Only a preflop string starting with "R" counts as a raise, matching the one limper
            // stat.
            if (!playerhand.PreFlopActionsString.StartsWith((string)"R"))
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"EA2LPFR"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"PFR,RAISE,EA,ER,EARLY,2PLP,PREFLOP,vs2lp,vs2,lp, EXCL LIMP,LIMP,TWO,ONE,&L&#&#,@L@#@#,#L#"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Early Position 2+ Limpers PFR"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsTwoPlusLimpers; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "100"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Preflop raise in Early Position when facing 2+ limpers"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Saw Chance to raise preflop when Early position, and 2+ limpers, and you were not raiser<br><br>Opportunities: " + denominator.ToString() + (string)" Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Dividing by 1.0M first promotes the int numerator to decimal, so integer division
            // does not truncate the result: 3 of 4 gives 0.75 rather than 0. With no
            // opportunities, decimal.MinValue is returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (denominator > 0 ? numerator / 1.0M / (decimal)denominator : decimal.MinValue); }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Counters are not carried over to the clone.
            return new StatEA2LPFR();
        }
    }
}
