/*
 * Measures how often a small-blind player opens with a raise when the pot is unopened and stack
 * sizes allow a raise. ProcessPlayerHand counts each such opportunity, and counts a raise when the
 * player's preflop action string begins with "R". Both counts use atomic increments, so concurrent
 * calls do not lose updates. Value is the raise share, and Clone returns a new instance with
 * zeroed counts.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSBUOPFR : StatBase
    {
        int _UnopenedPotSB;
        int _DidRaise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.SmallBlind
                && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                && playerhand.NoPfrPossibleDueToStackSizes == false)
            {
                Interlocked.Increment(ref _UnopenedPotSB);
                // Only the first preflop action is checked, so a string that contains R later but
                // starts with another character is not counted as a raise.
                if (playerhand.PreFlopActionsString.StartsWith("R"))
                {
                    Interlocked.Increment(ref _DidRaise);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "SB UOPFR"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Small Blind Unopened Pot First Raise (want raise vs limpers)"; } }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Scraped Hands: " + _UnopenedPotSB.ToString() + " (contributing to stat) / " + _DidRaise.ToString() + " (didn't contribute to stat)";
            }
        }

        /// <summary>
        /// For example, 6 raises in 20 unopened small-blind spots gives 0.3. With no spots counted,
        /// it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_UnopenedPotSB > 0) ? ((decimal)_DidRaise) * 1.0m / ((decimal)_UnopenedPotSB) : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _UnopenedPotSB; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.General; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return "unopenedpotpfr raises preflop"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBUOPFR();
        }
    }
}
