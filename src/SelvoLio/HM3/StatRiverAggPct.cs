/*
 * Computes the share of river hands in which the player's river action string contains a bet or
 * raise character. Each call to ProcessPlayerHand filters one hand and atomically counts it as a
 * river hand, then counts it again as aggressive if it qualifies. Value divides the second count
 * by the first. Clone returns a new, zeroed instance rather than copying the counts.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts hands that reached the river with at least one recorded river action, and how many of
    /// those contain a "B" or "R" action character.
    /// </summary>
    public class StatRiverAggPct : StatBase
    {
        int _DidRiverBetOrRaiseReraise;
        int _SawRiver;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that saw the river but have an empty river action string are skipped entirely,
            // so they never enter the denominator.
            if (playerhand.SawRiver
                && (playerhand.RiverActionsString.Length != 0))
            {
                Interlocked.Increment(ref _SawRiver);
                // A hand counts once however many B or R characters its string holds. A string
                // with neither character adds to the denominator but not to the numerator.
                if (playerhand.RiverActionsString.Contains("B")
                    || playerhand.RiverActionsString.Contains("R"))
                {
                    Interlocked.Increment(ref _DidRiverBetOrRaiseReraise);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Aggr. Fctr. (RiverBet+RAB, No Check-R)"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return "postflop"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return "StatRiverAggPct"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.Aggression; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return "River Aggro"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Percent obtained by: Number of times a player Bet or Raised-and Reraised on the river divided by Number of times the player saw the river."; } }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Scraped Hands: " + _SawRiver.ToString() + " (contributing to stat) / " + _DidRiverBetOrRaiseReraise.ToString() + " (didn't contribute to stat)";
            }
        }

        /// <summary>
        /// With 40 qualifying river hands, 10 of which contain B or R, this yields 0.25. With none
        /// counted, it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_SawRiver > 0) ? ((decimal)_DidRiverBetOrRaiseReraise) * 1.0m / ((decimal)_SawRiver) : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _SawRiver; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRiverAggPct();
        }
    }
}
