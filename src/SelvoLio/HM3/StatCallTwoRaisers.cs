/*
 * Counts how often a player calls first when the preflop action in front of them holds two or more
 * raises. ProcessPlayerHand adds every such hand to the facing count and also adds it to the
 * called count when PreFlopCallFirst is set. Value turns the pair into a scaled ratio, and
 * MouseOverText shows both raw numbers.
 */
namespace SelvoLio.HM3
{
    public class StatCallTwoRaisers : StatBase
    {
        private int facingTwoRaisersCount;

        private int calledCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // No seat filter is applied here, so a player in any position facing two or more
            // raisers is counted, not only the blinds named in the hover text.
            if(playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreRaisers)
            {
                // The facing count rises before the call check, so calledCount never exceeds
                // facingTwoRaisersCount.
                System.Threading.Interlocked.Increment(ref facingTwoRaisersCount);

                if (playerhand.PreFlopCallFirst)
                    System.Threading.Interlocked.Increment(ref calledCount);
            }
        }

        public override string Header
        {
            get
            {
                return "CP3B";
            }
        }

        public override string SearchTerms { get { return "CP3B"; } }
        public override string UserStatname 
        { 
            get { return "call_two_raisers"; } 
        }

        public override StatCategories Category { get { return StatCategories.ColdCall; } }
        public override string NumericalSortKey1 { get { return "740"; } }

        public override string HeaderMouseOverText
        {
            get { return "if facing two or more raises when in the blinds, fold. if in the small blind against a preflop raise, increase fold vs 2-raise chance by 7.5-9%"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "if facing two or more raises when in the blinds, fold. if in the small blind against a preflop raise, increase fold vs 2-raise chance by 7.5-9%" +
                    "\r Facing Two Raises: " + facingTwoRaisersCount.ToString() + "\r Called: " + calledCount.ToString();
            }
        }

        public override object Value
        {
            // 6 calls from 30 spots gives 6 × 0.1 / 30 = 0.02; with no spots faced it returns
            // decimal.MinValue, not zero.
            get { return facingTwoRaisersCount > 0 ? ((decimal)calledCount * 0.1M) / ((decimal)facingTwoRaisersCount) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The raw spot count, boxed as an int.
            get { return (facingTwoRaisersCount); }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a new instance whose two counters start at zero.
            return new StatCallTwoRaisers();
        }
    }
}
