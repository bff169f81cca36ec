/*
 * Measures what share of a player's three-bets, among hands with known hole cards, were made with
 * the holdings this stat treats as premium. Each qualifying hand adds to denom. When the cards
 * pass the premium test, it also adds to num. Value divides the two, and the other properties
 * supply display text and metadata.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatThreeBetIsPremium : StatBase
    {
        int denom = 0;
        int num = 0;


        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            // Trim runs before the emptiness test, so whitespace-only hole cards count as unknown
            // and the hand is skipped.
            if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim()) || !playerhand.DidThreeBet)
                return;

            System.Threading.Interlocked.Increment(ref denom);

            // Three exact string matches count, plus any string that starts with "Ac". For
            // example, "Ks Kd" counts but "Kd Ks" does not, while any string beginning with "Ac"
            // counts whatever follows it.
            if (playerhand.HoleCardString == "As Ad" || playerhand.HoleCardString == "Ks Kd" || playerhand.HoleCardString == "Qs Qd"
                || playerhand.HoleCardString.StartsWith("Ac"))                                                     
            {
                System.Threading.Interlocked.Increment(ref num);
            }
            
        }

        public override string Header
        {
            get { return "3betPrem"; }
        }

        public override string SearchTerms
        {
            get { return "3betPrem_%"; }
        }

        public override string UserStatname
        {
            get { return "3 bet percentage on premium"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBet; }
        }
                       
        public override string NumericalSortKey1
        {
            get { return "0030"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Percentage times the player 3bet (this is not necessarily the same as 3betting for value) on premium holdings";  }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // For example, 3 premium hands out of 10 three-bets returns 0.3; with no
                // three-bets it returns decimal.MinValue.
                if (denom > 0)
                    return ((decimal)num * 1.0M) / denom;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return denom; }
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
            return new StatThreeBetIsPremium();
        }

    }
}
