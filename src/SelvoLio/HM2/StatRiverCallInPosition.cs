/*
 * Computes the share of river bets faced that the player called. ProcessPlayerHand filters each
 * hand and atomically bumps a pair of counters. Value turns them into a fraction, Denominator
 * exposes the count of bets faced, and Clone returns an instance with both counts at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCallInPosition : StatBase
    {
        int RiverFacingBetHands;
        int RiverFacingBetCallHands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand with CheckRiver set is skipped before the facing-bet test, so it counts
            // neither as a bet faced nor as a call.
            if (playerhand.CheckRiver)
                return;

            if (!playerhand.RiverFacingBet)
                return;

            Interlocked.Increment(ref RiverFacingBetHands);

            // Calls are counted only among hands already counted as facing a bet, which keeps the
            // numerator no larger than the denominator.
            if (!playerhand.RiverFacingBetCall)
                return;

            Interlocked.Increment(ref RiverFacingBetCallHands);
        }

        public override string Header
        {
            get { return "RiverCallIP"; }
        }

        public override string SearchTerms
        {
            get { return "riverCallIP"; }
        }

        public override string UserStatname
        {
            get { return "WCFRTP"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "103"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Went to showdown facing 1 bet"; }
        }

        public override string MouseOverText { get { return "RiverFacingBetHands = " + RiverFacingBetHands.ToString() + " RiverFacingBetCallHands = " + RiverFacingBetCallHands.ToString(); } }

        public override object Value
        {
            get
            {
                // Returns -1 when there is no data; 6 calls out of 8 bets faced gives 0.75.
                if (RiverFacingBetHands > 0)
                    return (decimal)RiverFacingBetCallHands * 1.0m / (decimal)RiverFacingBetHands;
                else
                    return -1m;
            }
        }

        public override object Denominator
        {
            get { return RiverFacingBetHands; }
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
            return new StatRiverCallInPosition();
        }
    }
}
