
/*
 * Estimates a call-3-bet range as the share of 3-bets called multiplied by the share of playable
 * unopened or limped hands that were open-raised. ProcessPlayerHand updates two independent pairs
 * of counters on each hand. One pair covers open raises against eligible hands, and the other
 * covers called 3-bets against 3-bet decisions. Value multiplies the two ratios, and Denominator
 * packs all four counts into a tuple. Clone returns an instance with every counter at zero.
 */
namespace SelvoLio.HM3
{
    public class StatCallThreeBetRange : StatBase
    {
        int vpipCount = 0;
        int openRaiseCount = 0;
        int threeBetOpportunityCount = 0;
        int callThreeBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only unopened or limped pots reach the open-raise counting below. Hands facing any
            // other preflop action skip it but can still count toward the 3-bet pair.
            switch (playerhand.PreFlopActionFacingPlayer)
            {
                case PreflopActionFacingPlayerType.Unopened:
                case PreflopActionFacingPlayerType.OneLimper:
                case PreflopActionFacingPlayerType.TwoOrMoreLimpers:
                    // An open raise is recognised by the preflop action string starting with the
                    // raise short code, under the same playable and stack checks as the denominator.
                    if (playerhand.PreFlopActionsString.StartsWith(PlayerActionType.Raised.GetShortString()) && playerhand.IsHandPlayable
                        && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                    {
                        System.Threading.Interlocked.Increment(ref openRaiseCount);
                    }
                    // This applies the same playable and stack checks as the open-raise test
                    // without the raise condition. So every counted open raise is also counted
                    // here, and openRaiseCount never exceeds vpipCount.
                    if (playerhand.IsHandPlayable && !playerhand.NoPfrPossibleDueToStackSizes
                        && !playerhand.No3BetPossibleDueToStackSizes)
                    {
                        System.Threading.Interlocked.Increment(ref vpipCount);
                    }
                    break;
            }
            if (playerhand.FacingPreFlopThreeBet)
            {
                // An opportunity needs a recorded fold, call or raise against the 3-bet. A hand
                // facing a 3-bet with none of these flags adds nothing to the denominator.
                if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                {
                    System.Threading.Interlocked.Increment(ref threeBetOpportunityCount);
                }
                // The call is counted separately, but since calling also satisfies the opportunity
                // test, callThreeBetCount stays at or below threeBetOpportunityCount.
                if (playerhand.CalledPreFlopThreeBet)
                {
                    System.Threading.Interlocked.Increment(ref callThreeBetCount);
                }
            }
        }

        public override string Header => "VP Call 3B Range";

        public override string SearchTerms => "Opp3bt,Call3bt";

        public override string UserStatname => "VPCall3BetRange";

        public override StatCategories Category => StatCategories.vsThreeBet;

        public override string NumericalSortKey1 => "Numeric13d";

        public override string HeaderMouseOverText => $"VP / PFR = Call 3b range";

        public override string MouseOverText => $"Hands 3b: {callThreeBetCount}:{threeBetOpportunityCount} / hands pfr: {openRaiseCount}:{vpipCount}";

        /// <summary>
        /// For example, 4 calls of 10 three-bets gives 0.4, and 20 open raises of 50 eligible hands
        /// gives 0.4, so Value is 0.16. If either denominator is zero the result is 0.
        /// </summary>
        public override object Value => threeBetOpportunityCount > 0 && vpipCount > 0 ?
        (decimal)callThreeBetCount * 1.0m / threeBetOpportunityCount
        * ((decimal)openRaiseCount * 1.0m / vpipCount) : 0;

        /// <summary>
        /// The tuple order is call count, open-raise count, 3-bet opportunity count, then
        /// eligible-hand count. Callers must read it in that order.
        /// </summary>
        public override object Denominator => new System.Tuple<decimal, decimal, decimal, decimal>((decimal)callThreeBetCount * 1.0m,
            (decimal)openRaiseCount * 1.0m, (decimal)threeBetOpportunityCount * 1.0m, (decimal)vpipCount * 1.0m);

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone() => new StatCallThreeBetRange();
    }
}
