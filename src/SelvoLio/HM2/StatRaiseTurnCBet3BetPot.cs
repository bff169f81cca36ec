/*
 * Same turn continuation-bet raise rate as the general version, but restricted by preflop flags
 * and the preflop action string to pots that reached exactly a 3-bet preflop. The filter in
 * ProcessPlayerHand decides whether a hand enters the denominator. The raise flag then decides the
 * numerator, and Value divides the two.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseTurnCBet3BetPot : StatBase
    {
        /// <summary>
        /// Numerator. It is incremented only after the same hand has incremented TotalFacingTurnCb.
        /// </summary>
        private Int32 RaisedTurnCb;
        private Int32 TotalFacingTurnCb;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) { return; }
            // A hand is rejected if any clause holds: the positional raise is blocked by stacks;
            // the pot does not qualify as 3-bet; a 4-bet was faced or made; or the preflop action
            // string is longer than 2 characters. The pot qualifies if the player faced or made a
            // 3-bet, or could 3-bet and the actions are exactly "CR". So "CR" with CouldThreeBet
            // true passes even when both 3-bet flags are false.
            if ((playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes) ||
                    (playerhand.OutOfPositionOnTurn && playerhand.NoTurnSecondRaisePossibleDueToStackSizes) ||
                    (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet &&
                        (!playerhand.CouldThreeBet || playerhand.PreflopActionsString != "CR")
                    ) ||
                    (playerhand.FacingPreflopFourBet || playerhand.DidFourBet) ||
                    (playerhand.PreflopActionsString.Length > 2)) { return; }

            // Only hands that survive every clause reach this point and count as opportunities.
            Interlocked.Increment(ref TotalFacingTurnCb);
            if (!playerhand.RaisedTurnContinuationBet) { return; }
            Interlocked.Increment(ref RaisedTurnCb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseTurnCBet3BetPot()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; the accumulated counts stay with this object.
            return new StatRaiseTurnCBet3BetPot();
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCB vs CB 3Bet Pots"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn Raise CB 3Bet Pots, can drill into IP/OOP, includes Turn Probes"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBRaise3BetPots"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.ThreeBetPots; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBRaise3BetPots"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percent of turn raises when faced with a flop c-bet and where a turn raise is possible - includes a turn probe in the position where player is allowed to raise"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + RaisedTurnCb.ToString() + " out of " + TotalFacingTurnCb.ToString(); } }
        /// <summary>
        /// For example, 1 raise out of 4 gives 0.25. When nothing has qualified it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb > 0 ? ((decimal)RaisedTurnCb * 1.0m) / (decimal)TotalFacingTurnCb : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
