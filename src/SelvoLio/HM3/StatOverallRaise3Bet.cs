/*
 * Counts hands where the player open-raised preflop into an unraised pot, and of those, how many
 * then had FacingPreFlopThreeBet set. Value reports the second count as a decimal fraction of the
 * first. Both counters are bumped with Interlocked.Increment, so parallel ProcessPlayerHand calls
 * keep all their counts. When there are no qualifying hands, Value returns decimal.MinValue
 * instead of dividing.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatOverallRaise3Bet : StatBase
    {
        /// <summary>
        /// Open-raises into an unraised pot; the denominator of Value.
        /// </summary>
        private int FacedPreflopOpen;
        /// <summary>
        /// Incremented only inside the open-raise branch, when FacingPreFlopThreeBet is true, so it
        /// never exceeds FacedPreflopOpen.
        /// </summary>
        private int DidPreflop3Bet;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // if we're faced with a limp or an unraised pot and we did an open-raise
            if ((playerhand.FacingUnraisedPotPreFlop == true)
                && (playerhand.DidPfr == true))
            {
                System.Threading.Interlocked.Increment(ref FacedPreflopOpen);

                // did we then face a 3-bet?
                if (playerhand.FacingPreFlopThreeBet == true)
                {
                    System.Threading.Interlocked.Increment(ref DidPreflop3Bet);
                }
            }
        }	
        public override string Header
        {
            get
            {
                return "%3B+>OR";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "3 Bet+ when Open-Raising. This shows how often you 3-Bet+ when you Open-Raise.";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Times faced when Open-Raising: " + FacedPreflopOpen.ToString() +
                    " Times 3-Bet+ when Open Raise: " + DidPreflop3Bet.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // Multiplying by 1.0M makes this a decimal division, so 3 of 12 gives 0.25 rather
                // than the integer 0. The guard avoids dividing by zero.
                return (FacedPreflopOpen > 0) ? DidPreflop3Bet * 1.0M / FacedPreflopOpen : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                // The opportunity count, boxed as an int.
                return FacedPreflopOpen;
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.FourBetPlus;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }	
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "three bet,pre-flop 3 bet,pre-flop three bet,3b,percent 3 bet,percentage 3 bet";
            }
        }
        public override object Clone()
        {	
        // New instance with both counters at zero.
        return new StatOverallRaise3Bet();
        }
        public StatOverallRaise3Bet()
        {

        }

    } // class StatOverallRaise3Bet
} // namespace
