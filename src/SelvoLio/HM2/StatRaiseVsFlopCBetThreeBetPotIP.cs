/*
 * Measures how often a player raises a flop continuation bet in a pot that saw a three-bet preflop
 * but no four-bet, as raises divided by bets faced. ProcessPlayerHand applies the filter and then
 * makes two increments. It counts a faced bet for any fold, call or raise, and a raise only for
 * raises. A raise always lands in both counters, so Value stays within 0 to 1. It shares its
 * filter layout with the raised pot stat in this document but keeps the opposite side of the
 * three-bet test.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaiseVsFlopCBetThreeBetPotIP : StatBase
    {
        int _cbetFaced;
        int _cbetRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The three-bet part passes if FacingPreflopThreeBet or DidThreeBet is set, or if
            // CouldThreeBet holds with a preflop string of exactly "o". For example, with both
            // three-bet flags false and CouldThreeBet true, any string other than "o" is rejected.
            // Four-bet flags, preflop strings over two characters and CheckFlop with more than one
            // flop action also reject the hand.
            if (!playerhand.FacingFlopContinuationBet ||
                playerhand.NoFlopFirstRaisePossibleDueToStackSizes ||
                (!playerhand.FacingPreflopThreeBet &&
                 !playerhand.DidThreeBet &&
                 (!playerhand.CouldThreeBet || playerhand.PreflopActionsString != "o")) ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet ||
                playerhand.PreflopActionsString.Length > 2 ||
                (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
            {
                return;
            }

            // A hand with none of fold, call or raise recorded adds to neither counter.
            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                // The increment is atomic, so concurrent calls do not drop counts.
                System.Threading.Interlocked.Increment(ref _cbetFaced);
            }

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
                return "RvCB(3Bet)";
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
                return "Raise vs Flop CBet 3Bet P IP";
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
                return "Raise vs Flop CBet after 3Bet IP";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Raise vs Flop CBet 3Bet P IP";
            }
        }
        public override object Value
        {
            get
            {
                // For example, 2 raises out of 5 faced gives 0.4m. Zero faced yields
                // decimal.MinValue.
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
            // The clone starts with zeroed counters.
            return new StatRaiseVsFlopCBetThreeBetPotIP();
        }
    }
}
