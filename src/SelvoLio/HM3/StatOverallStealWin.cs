/*
 * Counts steal attempts and successful steals. An attempt is a preflop raise into an unopened pot
 * from the cutoff, button or small blind. A success is an attempt the player won before the flop
 * without making a three-, four- or five-bet. Value divides successes by attempts, returning
 * decimal.MinValue when there are no attempts. Both counters use Interlocked.Increment so
 * concurrent hand processing loses no counts.
 */
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatOverallStealWin : StatBase
    {
        /// <summary>
        /// Number of steal attempts; the denominator of Value.
        /// </summary>
        private int FacedPossibleSteal;
        /// <summary>
        /// Successful steals; only incremented inside the attempt branch, so never above
        /// FacedPossibleSteal.
        /// </summary>
        private int MadeSteal;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // if we raised preflop into an unopened pot
            //  from the cutoff, the button or the small blind

            if ((playerhand.DidPfr == true)
                && (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
                    && ((playerhand.Position == PositionType.Cutoff)
                            || (playerhand.Position == PositionType.Button)
                            || (playerhand.Position == PositionType.SmallBlind)))
            {
                System.Threading.Interlocked.Increment(ref FacedPossibleSteal);

                // did all our competition drop?
                if ((playerhand.SawFlop == false)
                    && (playerhand.NetAmountWon > 0)
                    && (playerhand.DidThreeBet == false)
                    && (playerhand.DidFourBet == false)
                    && (playerhand.DidFiveBet == false))
                {
                    System.Threading.Interlocked.Increment(ref MadeSteal);
                }
            }
        }	
        public override string Header
        {
            get
            {
                return "StW";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "steal win %,steal win percentage,sw,steal,took blinds,blind steal,blind stealing,blind steal attempt,steal did,Blinds won";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "att_steal_perc";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.Steal;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "01";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Steal Win Percentage from Late Position";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Times faced possible steal spot: " + FacedPossibleSteal.ToString() +
                    " Times actually won while attempting steal: " + MadeSteal.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // Decimal division via 1.0M: 7 wins from 20 attempts gives 0.35. With no attempts,
                // the sentinel is returned instead of dividing by zero.
                return (FacedPossibleSteal > 0) ? MadeSteal * 1.0M / FacedPossibleSteal : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return FacedPossibleSteal;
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
        public override object Clone()
        {	
        // New instance with both counters at zero.
        return new StatOverallStealWin();
        }
        public StatOverallStealWin()
        {

        }

    } // class StatOverallStealWin
} // namespace
