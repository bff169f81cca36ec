/*
 * Computes how often a player who saw the river and called there ended the hand with a positive
 * net win. ProcessPlayerHand counts the qualifying hands and the wins with atomic increments.
 * Value divides the two, and Clone returns a fresh instance with both counts at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCallWin : StatBase
    {
        int Wins;
        int CallRiverHands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.SawRiver || !playerhand.CallRiver)
                return;

            Interlocked.Increment(ref CallRiverHands);

            // A hand with a NetAmountWon of exactly zero counts as a call but not as a win, the
            // same as a loss.
            if (playerhand.NetAmountWon <= 0)
                return;

            Interlocked.Increment(ref Wins);
        }

        public override string Header
        {
            get { return "RWhenCalled"; }
        }

        public override string SearchTerms
        {
            get { return "riverwhencalled"; }
        }

        public override string UserStatname
        {
            get { return "RWWCR"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "105"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Won when river called (both show)"; }
        }

        public override string MouseOverText { get { return "Wins = " + Wins.ToString() + " CallRiverHands = " + CallRiverHands.ToString(); } }

        public override object Value
        {
            get
            {
                // Returns -1 when no river calls were seen; 4 wins out of 10 calls gives 0.4.
                if (CallRiverHands > 0)
                    return (decimal)Wins * 1.0m / (decimal)CallRiverHands;
                else
                    return -1m;
            }
        }

        public override object Denominator
        {
            get { return CallRiverHands; }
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
            return new StatRiverCallWin();
        }
    }
}
