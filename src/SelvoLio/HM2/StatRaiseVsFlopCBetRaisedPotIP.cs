/*
 * Measures how often a player raises a flop continuation bet in pots with no three-bet or four-bet
 * preflop, as raises divided by bets faced. ProcessPlayerHand filters on the preflop history and
 * the flop line. It then counts a faced bet for a fold, call or raise and adds a raise count only
 * for raises. Because every raise is also counted as faced, the ratio never exceeds 1.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaiseVsFlopCBetRaisedPotIP : StatBase
    {
        int _cbetFaced;
        int _cbetRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any three-bet or four-bet flag, CouldThreeBet paired with a preflop string of
            // exactly "o", or a preflop string longer than two characters rejects the hand. Apart
            // from the three-bet test, these checks are the same as those of the three-bet pot
            // stat in this document. That stat requires the very three-bet condition this one
            // rejects. So a hand that passes the shared checks feeds exactly one of the two stats.
            if (!playerhand.FacingFlopContinuationBet ||
                playerhand.NoFlopFirstRaisePossibleDueToStackSizes ||
                playerhand.FacingPreflopThreeBet ||
                playerhand.DidThreeBet ||
                (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "o") ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet ||
                playerhand.PreflopActionsString.Length > 2 ||
                (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
            {
                return;
            }

            // Passing the filter alone is not enough; without a fold, call or raise of the bet,
            // neither counter moves.
            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref _cbetFaced);
            }

            // Only raises add to the numerator; folds and calls stay in the denominator alone.
            if (!playerhand.RaisedFlopContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _cbetRaised);
        }

        public override string Header
        {
            get
            {
                return "RvCb(RP)";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "F4R";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Raise vs Flop CBet RP IP";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "100112";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs Flop CBet after Raised Pot IP";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Raise vs Flop CBet RP IP";
            }
        }
        public override object Value
        {
            get
            {
                // For example, 3 raises out of 10 faced gives 0.3m. With nothing faced,
                // decimal.MinValue is returned instead of dividing by zero.
                return _cbetFaced > 0 ? ((decimal)_cbetRaised*1.0m/_cbetFaced) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _cbetFaced;
            }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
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
            // The clone starts with both counters at zero.
            return new StatRaiseVsFlopCBetRaisedPotIP();
        }
    }
}
