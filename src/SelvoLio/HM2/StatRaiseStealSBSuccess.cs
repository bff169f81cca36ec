/*
 * Looks only at small-blind hands where the player faced a steal and 3-bet. Among those, it counts
 * the hands that ended before the flop with a one-character preflop action string. The reported
 * value is that count divided by the number of such 3-bets.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseStealSBSuccess : StatBase
    {
        /// <summary>
        /// Denominator of this stat: every small-blind 3-bet against a steal. There is no
        /// CouldThreeBet check here.
        /// </summary>
        private Int32 StealRaised;
        /// <summary>
        /// Numerator. It is incremented only after StealRaised, so it never exceeds it.
        /// </summary>
        private Int32 StealRaiseFoldTo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind) { return; }
            if (!playerhand.FacingSteal) { return; }   
            if(!playerhand.DidThreeBet) { return; }

            Interlocked.Increment(ref StealRaised);
            // The numerator is skipped when the player saw the flop, or when the preflop action
            // string is any length other than exactly one. For example, a two-character string
            // leaves only StealRaised incremented for that hand.
            if (playerhand.SawFlop || playerhand.PreflopActionsString.Length != 1) { return; }
            Interlocked.Increment(ref StealRaiseFoldTo);            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseStealSBSuccess()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts from zero counts.
            return new StatRaiseStealSBSuccess();
        }
        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "SB vs Steal Success"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "If SB raises vs Steal, how many times did the player fold and not get to flop"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }
        /// <summary>
        /// The division is by StealRaised, not by steals faced. For example, 4 out of 10 3-bets
        /// gives 0.4. With no 3-bets it returns decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return StealRaised > 0 ? ((decimal)StealRaiseFoldTo * 1.0m) / (decimal)StealRaised : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StealRaised; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Steal; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "NameHere"; } }
    }
}
