/*
 * Measures how often an early-position player puts money in voluntarily preflop when facing
 * exactly one limper. Unlike the matching raise stat, it has no stack-size exclusion, and the made
 * test is the hand's DidVpip flag rather than the action string. The counts live in two
 * per-instance fields incremented with Interlocked.
 */
using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatEA1LVPIP : StatBase
    {
        int denominator = 0;
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only position and the one-limper situation gate the hand, so a hand where stacks
            // ruled out a raise still counts as an opportunity here.
            if (playerhand.Position != PositionType.EarlyPosition ||
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
                return;

            Interlocked.Increment(ref denominator);

            // The hand's own DidVpip flag decides; this class does not inspect the preflop action
            // string.
            if (!playerhand.DidVpip)
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"EA1LVP#"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"VPIP,VOLPIP,VOL,EA,ER,EARLY,ONELIMP,PREFLOP,vs1lp,vs1,lp, EXCL LIMP,LIMP,ONE,&L&#,@L@#,#L#"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Early Position 1 Limper Preflop Play%"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsOneLimper; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "080"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Percentage of time Early position player 1 limped plays preflop"; }
        }

        public override string MouseOverText
        {
            // Shares its description text with the one-limper raise stat; only the appended counts
            // differ.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Saw Chance to raise preflop when Early position, and only limper is you, in sb, or other early position player (face flop not possible)<br><br>Opportunities: " + denominator.ToString() + (string)" Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // For example, 5 plays in 10 opportunities gives 0.5. It returns decimal.MinValue when
            // the denominator is zero, avoiding a division by zero.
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
            // Returns a new instance with both counts at zero.
            return new StatEA1LVPIP();
        }
    }
}
