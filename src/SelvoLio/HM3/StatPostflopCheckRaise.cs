using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Check-raise rate, measured only where a raise could really happen. Its denominator is built
    /// differently from the check-fold and check-call stats, so the three do not add to one.
    /// </summary>
    public class StatPostflopCheckRaise : StatBase
    {
        private int numcheckraise = 0;
        private int numcheckpossible = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. A check, stacks deep enough for a second raise, and
            // more than one action on the street. A street where the check was the only action is
            // not a chance.
            if (playerhand.CheckFlop)  // it's a raise opportunity if you opened your flop action with a check
                if (!playerhand.NoFlopSecondRaisePossibleDueToStackSizes)  // it's not a raise opportunity if stack sizes didn't allow a raise on the flop
                    if (playerhand.FlopActionsString.Length > 1)  // it's a raise opportunity IF there was further action on the flop
                    {
                        Interlocked.Increment(ref numcheckpossible);
                        // A check-raise is counted only inside the chance block. A check-raise
                        // flagged on a street that failed those checks adds nothing to either
                        // count.
                        if (playerhand.CheckRaiseFlop)
                            Interlocked.Increment(ref numcheckraise);
                    }

            if (playerhand.CheckTurn)  // it's a raise opportunity if you opened your turn action with a check
                if (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)  // it's not a raise opportunity if stack sizes didn't allow a raise on the turn
                    if (playerhand.TurnActionsString.Length > 1)  // it's a raise opportunity IF there was further action on the turn
                    {
                        Interlocked.Increment(ref numcheckpossible);
                        if (playerhand.CheckRaiseTurn)
                            Interlocked.Increment(ref numcheckraise);
                    }

            if (playerhand.CheckRiver)  // it's a raise opportunity if you opened your river action with a check
                if (!playerhand.NoRiverSecondRaisePossibleDueToStackSizes)  // it's not a raise opportunity if stack sizes didn't allow a raise on the river
                    if (playerhand.RiverActionsString.Length > 1)  // it's a raise opportunity IF there was further action on the river
                    {
                        Interlocked.Increment(ref numcheckpossible);
                        if (playerhand.CheckRaiseRiver)
                            Interlocked.Increment(ref numcheckraise);
                    }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"CRaise%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"$$user_stat_fr)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"Check Raise (CRaise%)"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return @"How often you raised when the action was checked to on a later street";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// decimal.MinValue when no street qualified. Example: 1 check-raise over 4 qualifying
        /// streets gives 0.25.
        /// </summary>
        public override object Value {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numcheckpossible > 0 ? (decimal)numcheckraise * 1.0M / (decimal)numcheckpossible : decimal.MinValue; } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numcheckpossible; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; the counts are not copied.
            return new StatPostflopCheckRaise();
        }
    }
}
