/*
 * Computes, over five-bet hands whose hole cards are known, the fraction whose two ranks form AA,
 * KK, QQ or AK. ProcessPlayerHand raises the five-bet count before it tests the ranks. Value then
 * divides the premium count by that total.
 */
using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Among five-bet hands with known cards, counts those whose hole cards are AA, KK, QQ or
    /// AK.
    /// </summary>
    public class StatFiveBetIsPremium : StatBase
    {

        private int count_VPIP = 0;
        private int count_ActedVPIP = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // Blank hole cards stop processing before the five-bet check, so such hands count
            // toward neither tally.
            if (string.IsNullOrEmpty(playerhand.HoleCards.Trim())) return;

            if (!playerhand.DidFiveBet) return;


            // The denominator grows for every five-bet with known cards, premium or not.
            System.Threading.Interlocked.Increment(ref count_VPIP);

            // HoleCards holds rank and suit per card, high card first ("AdKc"), so the ranks are
            // characters 0 and 2: a pair of A, K or Q, or A with K, counts.
            if (playerhand.HoleCards.Length < 4 ||
                (playerhand.HoleCards[0] != playerhand.HoleCards[2] || "AKQ".IndexOf(playerhand.HoleCards[0]) < 0) &&
                (playerhand.HoleCards[0] != 'A' || playerhand.HoleCards[2] != 'K')) return;

            // This line is reached only when the return condition above fails. "KhKs" passes as a
            // pair found in "AKQ" and "AdKc" passes as A then K. "KdAc" and "JhJd" return early,
            // because K-then-A and a pair of J match neither test.
            System.Threading.Interlocked.Increment(ref count_ActedVPIP);
        }



        public override string Header
        {
            get { return "5-bet Premium %"; }
        }

        public override string SearchTerms
        {
            get { return "5betpremijbPCT"; }
        }

        public override string UserStatname
        {
            get { return "statBet5APremiumPercent"; }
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
            get { return "This is the percentage of time you 5-bet Premium hands"; }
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
            // For example, 8 five-bets with 6 premium hands give 0.75. With zero five-bets the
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
            // Returns an instance whose counts start empty.
            return new StatFiveBetIsPremium();
        }
    }
}
