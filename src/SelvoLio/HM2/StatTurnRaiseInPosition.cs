/*
 * Tracks how often the player raises when facing a turn bet without having checked the turn,
 * relative to all such spots where a raise was possible. ProcessPlayerHand filters each hand, then
 * atomically increments the denominator and, for raises, the count. Value, Denominator and
 * MouseOverText read those two counters, while the remaining properties are fixed labels.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnRaiseInPosition : StatBase
    {
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player checked the turn are excluded, as are those with no turn bet
            // faced or too little stack for a first raise.
            if(playerhand.CheckTurn || !playerhand.TurnFacingBet
                || playerhand.NoTurnFirstRaisePossibleDueToStackSizes) 
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // The raise flag alone decides the count; calls and folds only add to the denominator.
            if (!playerhand.TurnFacingBetRaise)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "RTurn (IP)"; }
        }

        public override string SearchTerms
        {
            get { return "Raise Turn (IP)"; }
        }

        public override string UserStatname
        {
            get { return "Raise Turn, Facing Bet (IP)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnRaiseInPosition"; }
        }


        public override string HeaderMouseOverText
        {
            get { return "Turn Raise IP."; }
        }

        public override string MouseOverText
        {
            // Shows the raw counters behind Value, for example "Denominator: 12 Count: 3" when
            // Value is 0.25M.
            get { return "Denominator: " + denominator.ToString() + " Count: " + count.ToString(); }
        }

        public override object Value
        {
            // Decimal ratio of count to denominator. decimal.MinValue is returned when nothing
            // qualified, avoiding a division by zero.
            get { return denominator > 0 ? (1.0M * count) / denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Produces an empty instance; counts gathered so far stay with the original.
            return new StatTurnRaiseInPosition();
        }
    }
}
