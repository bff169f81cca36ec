/*
 * Computes the fraction of turn bets faced that the player raised, leaving out spots where stack
 * sizes ruled out the relevant raise. Each ProcessPlayerHand call can raise the denominator and
 * then the count by atomic increments. The property getters expose the ratio, raw counts and fixed
 * metadata.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnvsBetRaise : StatBase
    {
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand is skipped if no turn bet was faced, or if the player was in position on
            // the turn with no first raise possible, or out of position on the flop with no second
            // raise possible. Other combinations pass even when a stack-size flag is set.
            if (!playerhand.TurnFacingBet || (playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                || (playerhand.OutOfPositionOnFlop && playerhand.NoTurnSecondRaisePossibleDueToStackSizes))
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // The count rises only when the raise flag is set for the faced bet.
            if (!playerhand.TurnFacingBetRaise)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "RaiseT1Bet"; }
        }

        public override string SearchTerms
        {
            get { return "Raise Facing Turn Bet"; }
        }

        public override string UserStatname
        {
            get { return "Raise Turn, Facing Bet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnvsBetRaise"; }
        }


        public override string HeaderMouseOverText
        {
            get { return "Raise Turn, Facing Turn Bet."; }
        }

        public override string MouseOverText
        {
            // Raw counters shown next to the ratio, e.g. "Denominator: 10 Count: 1".
            get { return "Denominator: " + denominator.ToString() + " Count: " + count.ToString(); }
        }

        public override object Value
        {
            // Decimal fraction of raises: 1 of 10 gives 0.1M. With no qualifying hands, it returns
            // decimal.MinValue.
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
            // New instance starts from zero counts.
            return new StatTurnvsBetRaise();
        }
    }
}
