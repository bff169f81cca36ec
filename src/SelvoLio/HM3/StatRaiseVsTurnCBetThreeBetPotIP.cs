/*
 * Counts turn continuation bet raises in hands that pass a three-bet-pot filter and reports them
 * as a share of the filtered opportunities. ProcessPlayerHand updates two Interlocked counters per
 * call, so several threads can feed one instance. Value divides them, and Denominator exposes the
 * opportunity count.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRaiseVsTurnCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Filtered hands where the player folded to, called or raised the turn continuation bet.
        /// </summary>
        int m_iNumberOfOpportunities;
        /// <summary>
        /// Filtered hands where the player raised; a subset of the opportunities.
        /// </summary>
        int m_iNumberOfOpportunities_AggressiveAction;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A turn continuation bet must have been faced, and stack sizes must allow a first
            // raise on the turn.
            if (!playerhand.FacingTurnContinuationBet || playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                return;

            // A hand qualifies if a three-bet was faced or made, or if CouldThreeBet is set and
            // the preflop string is exactly "xrC". Any four-bet, a preflop string longer than two
            // characters, or a turn check with a turn action string longer than one character
            // still rejects it.
            if ((!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && !(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "xrC"))
                || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet
                || playerhand.PreFlopActionsString.Length > 2
                || (playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
                return;

            // A hand that passes the filters but has no recorded fold, call or raise is not an
            // opportunity.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet
                    || playerhand.RaisedTurnContinuationBet)
                System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities);

            if (!playerhand.RaisedTurnContinuationBet)
                return;

            // Only raises reach this point, and they were already counted in the line above.
            System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities_AggressiveAction);
        }


        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise3BetPot"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaiseRaisedPot"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise3BetPot"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return Constants.AggregateRowName; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn ContinuationBet Raise 3Bet Pot"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise3BetPot"; }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 2 raises in 5 opportunities gives 0.4. With zero opportunities it
                // returns decimal.MinValue to avoid a division by zero.
                return m_iNumberOfOpportunities > 0 ? ((decimal)m_iNumberOfOpportunities_AggressiveAction * 1.0M) / ((decimal)m_iNumberOfOpportunities)
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            // Boxed int, the same count that Value divides by.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_iNumberOfOpportunities; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty counter rather than a copy of the current tallies.
            return new StatRaiseVsTurnCBetThreeBetPotIP();
        }
    }
}
