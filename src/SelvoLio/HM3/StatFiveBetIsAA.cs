/*
 * Measures the share of aces among the player's five-bets, counting only hands whose hole cards
 * are known. The denominator counts five-bet hands rather than AA hands, and Value divides the AA
 * five-bets by that total. The display properties are fixed strings in the same form as the other
 * five-bet stats.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Among hands where a five-bet was made, counts how many held AA.
    /// </summary>
    public class StatFiveBetIsAA : StatBase
    {

        private int count_VPIP = 0;
        private int count_ActedVPIP = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // Hands with blank hole cards are skipped before any counting, so unknown hands never
            // enter the denominator.
            if (string.IsNullOrEmpty(playerhand.HoleCards.Trim())) return;

            if (!playerhand.DidFiveBet) return;


            // This count is raised before the card check, so a five-bet hand whose card string is
            // too short still adds to the denominator but never to the AA count.
            System.Threading.Interlocked.Increment(ref count_VPIP);

            // HoleCards holds rank and suit per card ("AdAc"), so AA is told by the first two
            // cards' ranks (characters 0 and 2) both being A.
            if (playerhand.HoleCards.Length < 4 || playerhand.HoleCards[0] != 'A' || playerhand.HoleCards[2] != 'A') return;

            System.Threading.Interlocked.Increment(ref count_ActedVPIP);
        }



        public override string Header
        {
            get { return "5-bet AA+ %"; }
        }

        public override string SearchTerms
        {
            get { return "5beterijbPCT"; }
        }

        public override string UserStatname
        {
            get { return "stat5BetAAPCTPercent"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000150"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "This is the percentage of time you 5-bet AA when you have AA"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "This stat is the percentage of hands in which you 5-bet preflop\nNumber of 5-bet hands: " + this.count_VPIP + "\nNumber of actual 5-bets: " + this.count_ActedVPIP;
            }
        }

        public override object Value
        {
            // For example, 5 five-bets of which 2 held AA give 0.4. With no five-bets counted the
            // result is decimal.MinValue.
            get { return this.count_VPIP > 0 ? ((decimal)this.count_ActedVPIP) * 1.0m / ((decimal)this.count_VPIP) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return this.count_VPIP; }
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
            // Clone starts from zero counts rather than copying this instance's tallies.
            return new StatFiveBetIsAA();
        }
    }
}
