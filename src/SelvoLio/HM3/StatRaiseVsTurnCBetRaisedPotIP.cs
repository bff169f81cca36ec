/*
 * Counts turn continuation bet raises in hands that pass a raised-pot filter, using the same two
 * Interlocked counters and ratio as its four-bet and three-bet siblings. After the shared first
 * check, the three pot filters are mutually exclusive. This one needs no four-bet and a preflop
 * string of at most two characters, which the four-bet stat excludes. It also rejects every
 * three-bet case that the three-bet stat requires, so no hand lands in more than one of the three.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRaiseVsTurnCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Filtered hands with a recorded fold, call or raise against the turn continuation bet;
        /// the divisor in Value.
        /// </summary>
        int m_iNumberOfOpportunities;
        /// <summary>
        /// Raises only; it is always incremented together with the opportunity count, so the ratio
        /// stays between 0 and 1.
        /// </summary>
        int m_iNumberOfOpportunities_AggressiveAction;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Same entry condition as the sibling stats: a turn continuation bet must be faced,
            // and stack sizes must allow a first raise on the turn.
            if (!playerhand.FacingTurnContinuationBet || playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                return;

            // Any preflop three-bet or four-bet, faced or made, rejects the hand. So does
            // CouldThreeBet together with the exact preflop string "xrC", a preflop string longer
            // than two characters, or a turn check whose turn action string is longer than one
            // character.
            if (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet
                    || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "xrC")
                    || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet
                    || playerhand.PreFlopActionsString.Length > 2
                    || (playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
                return;

            // Only hands with one of the three responses become opportunities.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet
                    || playerhand.RaisedTurnContinuationBet)
                System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities);

            if (!playerhand.RaisedTurnContinuationBet)
                return;

            // Reached only after the raise was also counted as an opportunity just above.
            System.Threading.Interlocked.Increment(ref m_iNumberOfOpportunities_AggressiveAction);
        }


        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaiseRaisedPot"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaiseRaisedPot"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaiseRaisedPot"; }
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
            get { return "Turn ContinuationBet Raise Raised Pot"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCBRaiseRaisedPot"; }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 1 raise in 8 opportunities gives 0.125. With no opportunities it
                // returns decimal.MinValue.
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
            // Fresh instance with zeroed counters.
            return new StatRaiseVsTurnCBetRaisedPotIP();
        }
    }
}
