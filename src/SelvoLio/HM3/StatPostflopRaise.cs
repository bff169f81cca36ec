using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Raise rate when facing a bet, counting a chance only when stack sizes let the player raise.
    /// Which stack flag applies depends on position and on whether the player checked first.
    /// </summary>
    public class StatPostflopRaise : StatBase
    {
        private int numfacingbetraise = 0;
        private int numfacingbetraisepossible = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.SawFlop)
            {
                if (playerhand.FlopFacingBet)
                {
                    // In position uses the first-raise stack flag; out of position uses the
                    // second-raise flag, because a bet was made after their check.
                    if (playerhand.InPositionOnFlop)
                    {
                        // if you're in position on the flop, it's a raise opportunity if you faced a bet on the flop - regardless of turn/river stack sizes - because post-flop action can stop on the flop
                        if (!playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }
                    else
                    {
                        // if you're out of position on the flop, it's a raise opportunity if someone else bet on the flop - unless the turn/river stack sizes didn't allow you to raise
                        if (!playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }

                    // The raise is counted outside the stack checks, so a raise on a street the
                    // stack flags rule out still adds to the numerator. In that case the ratio can
                    // go above 1.
                    if (playerhand.FlopFacingBetRaise)
                        Interlocked.Increment(ref numfacingbetraise);
                }
            }

            if (playerhand.SawTurn)
            {
                if (playerhand.TurnFacingBet)
                {
                    // Turn and river choose the flag by whether the player checked on that street,
                    // not by position as on the flop.
                    if (playerhand.CheckTurn)
                    {
                        // if you check on the turn, then it's a raise opportunity if you faced a bet - regardless of river stack sizes - because post-turn action can stop on the turn
                        if (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }
                    else
                    {
                        // if you didn't check on the turn, it's a raise opportunity if you faced a bet - unless the river stack sizes didn't allow you to raise
                        if (!playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }

                    if (playerhand.TurnFacingBetRaise)
                        Interlocked.Increment(ref numfacingbetraise);
                }
            }

            if (playerhand.SawRiver)
            {
                if (playerhand.RiverFacingBet)
                {
                    if (playerhand.CheckRiver)
                    {
                        // if you check on the river, it's a raise opportunity unless stack sizes didn't allow it
                        if (!playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }
                    else
                    {
                        // Not checking first means the player faced the opening bet, so the
                        // first-raise flag applies.
                        if (!playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
                            Interlocked.Increment(ref numfacingbetraisepossible);
                    }

                    if (playerhand.RiverFacingBetRaise)
                        Interlocked.Increment(ref numfacingbetraise);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"PRAISE%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"(numfacingbetraise/numfacingbetraisepossible)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"PRAISE%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you raised when you were facing a bet postflop (and raising was theoretically possible due to stack sizes)";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// decimal.MinValue when no raise chance was counted. Example: 3 raises out of 20 chances
        /// gives 0.15.
        /// </summary>
        public override object Value {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbetraisepossible > 0 ? (decimal)numfacingbetraise * 1.0M / (decimal)numfacingbetraisepossible : decimal.MinValue; } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbetraisepossible; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A new instance with zero counts, not a copy of this one.
            return new StatPostflopRaise();
        }
    }
}
