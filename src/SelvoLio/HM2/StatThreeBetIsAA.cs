/*
 * Among hands where the player three-bet and the hole cards are known, measures the share whose
 * hole card string contains "As Ad". ProcessPlayerHand updates denom and num once per hand, and
 * the properties read them afterward.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatThreeBetIsAA : StatBase
    {
        int denom = 0;
        int num = 0;


        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            // Hands with blank or whitespace-only hole cards are skipped, as are hands without a
            // three-bet. So denom counts only three-bets with visible cards.
            if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim()) || !playerhand.DidThreeBet)
                return;

            System.Threading.Interlocked.Increment(ref denom);

            // The check uses Contains, not equality, so "As Ad" anywhere in HoleCardString counts.
            // Any other text for the pair does not match.
            if (playerhand.HoleCardString.Contains("As Ad"))
            {
                System.Threading.Interlocked.Increment(ref num);
            }

        }

        public override string Header
        {
            get { return "3betAA"; }
        }

        public override string SearchTerms
        {
            get { return "3betAA_%"; }
        }

        public override string UserStatname
        {
            get { return "3 bet percentage on AAs"; }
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
            get { return "Percentage times the player 3bet when he had AA."; }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // For example, 1 of 20 qualifying three-bets gives 0.05; with none, the result is
                // decimal.MinValue.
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
            return new StatThreeBetIsAA();
        }

    }

}
