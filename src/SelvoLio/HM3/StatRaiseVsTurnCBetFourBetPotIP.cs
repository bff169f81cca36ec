/*
 * Counts how often a player raises a turn continuation bet in hands that pass a four-bet-pot
 * filter, and reports raises divided by opportunities as a percentage. ProcessPlayerHand runs once
 * per player hand and bumps two counters through Interlocked, so concurrent calls can share one
 * instance. Value and Denominator then read those counters.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRaiseVsTurnCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Hands that pass every filter and in which the player folded to, called or raised the
        /// turn continuation bet; this is the divisor in Value.
        /// </summary>
        int m_iNumberOfOpportunities;
        /// <summary>
        /// Hands in which the player raised. Both increments fire on the same raise, so this never
        /// exceeds the opportunity count.
        /// </summary>
        int m_iNumberOfOpportunities_AggressiveAction;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Drops hands with no turn continuation bet to face, and hands where stack sizes left
            // no room for a first raise on the turn.
            if (!playerhand.FacingTurnContinuationBet || playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                return;

            // Keeps only hands where a preflop four-bet was faced or made, or where the preflop
            // action string is longer than two characters. Hands where the player checked the turn
            // and the turn action string has more than one character are dropped as well.
            if ((!playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && playerhand.PreFlopActionsString.Length <= 2)
                || (playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
                return;

            // A hand that passes the filters but records none of the three responses adds nothing
            // to either counter.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet
                    || playerhand.RaisedTurnContinuationBet)
                System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities);

            if (!playerhand.RaisedTurnContinuationBet)
                return;

            System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities_AggressiveAction);
        }


        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise4BetPot"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise4BetPot"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise4BetPot"; }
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
            get { return "Turn ContinuationBet Raise 4Bet Pot"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaise4BetPot"; }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 3 raises in 12 opportunities gives 3 / 12 = 0.25. With zero
                // opportunities it returns decimal.MinValue instead of dividing by zero.
                return m_iNumberOfOpportunities > 0 ? ((decimal)m_iNumberOfOpportunities_AggressiveAction * 1.0M) / ((decimal)m_iNumberOfOpportunities)
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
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
            // The new instance starts with both counters at zero; the tallies are not copied.
            return new StatRaiseVsTurnCBetFourBetPotIP();
        }
    }
}
