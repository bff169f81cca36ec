/*
 * Tracks how often an early-position player raises preflop when facing exactly one limper,
 * skipping hands where stack sizes made a raise impossible. ProcessPlayerHand counts each
 * qualifying hand as an opportunity, and each one whose preflop action string starts with "R" as
 * made. Value gives the ratio, and MouseOverText shows both counts.
 */
using System;
using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatEA1LPFR : StatBase
    {
        /// <summary>
        /// Opportunities are incremented before the raise test, so every qualifying hand is counted
        /// whether or not a raise followed.
        /// </summary>
        int denominator = 0;
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // There are three filters: the position must be early, the preflop situation must be
            // the one-limper case, and NoPfrPossibleDueToStackSizes must be false. Hands where
            // raising was not an option therefore do not lower the rate.
            if (playerhand.Position != PositionType.EarlyPosition ||
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper ||
                playerhand.NoPfrPossibleDueToStackSizes)
                return;

            Interlocked.Increment(ref denominator);

            // A made raise needs the preflop string to begin with "R", a raise as the first
            // action (as StatPFR). StartsWith throws if the string is null.
            if (!playerhand.PreFlopActionsString.StartsWith((string)"R"))
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"EA1LPFR"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"PFR,RAISE,EA,ER,EARLY,ONELIMP,PREFLOP,vs1lp,vs1,lp, EXCL LIMP,LIMP,ONE,&L&#,@L@#,#L#"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Early Position 1 Limper PFR"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsOneLimper; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "090"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Preflop raise in Early Position when facing 1 limper"; }
        }

        public override string MouseOverText
        {
            // The counts are read when the text is built, so the figures reflect the hands
            // processed up to that call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Saw Chance to raise preflop when Early position, and only limper is you, in sb, or other early position player (face flop not possible)<br><br>Opportunities: " + denominator.ToString() + (string)" Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // The result is a fraction from 0 to 1: 2 raises in 8 opportunities gives 0.25.
            // decimal.MinValue marks that no hand qualified.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (denominator > 0 ? ((decimal)(numerator) * 1.0M) / (decimal)denominator : decimal.MinValue); }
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
            // Returns a new tracker with zero counts rather than a copy of this one.
            return new StatEA1LPFR();
        }
    }
}
