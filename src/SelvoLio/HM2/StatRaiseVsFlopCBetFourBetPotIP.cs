/*
 * Measures how often a player raises a flop continuation bet in pots that went past a single raise
 * preflop, as raises divided by bets faced. ProcessPlayerHand first drops hands that do not fit.
 * It then counts a faced bet when the player folded to, called or raised it, and counts a raise on
 * top of that. A raise is always counted as faced too, so _cbetRaised never exceeds _cbetFaced and
 * Value stays between 0 and 1. The river four-bet stat in this document uses the same filter
 * shape.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaiseVsFlopCBetFourBetPotIP : StatBase
    {
        int _cbetFaced;
        int _cbetRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand passes the preflop test if either four-bet flag is set or the preflop action
            // string is longer than two characters. For example, both flags false with a
            // three-character string still passes. A hand with CheckFlop set and more than one
            // flop action is skipped.
            if (!playerhand.FacingFlopContinuationBet ||
                playerhand.NoFlopFirstRaisePossibleDueToStackSizes ||
                (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) ||
                (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
            {
                return;
            }

            // A hand that passes the filter but shows no fold, call or raise of the bet adds to
            // neither counter.
            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                // Interlocked keeps each increment atomic across concurrent calls on one instance.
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
                return "RvCB(4Bet)";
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
                return "Raise vs Flop CBet 4Bet P IP";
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
                return "Raise vs Flop CBet after 4Bet IP";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Raise vs Flop CBet 4Bet P IP";
            }
        }
        public override object Value
        {
            get
            {
                // For example, 1 raise out of 4 bets faced gives 0.25m. When no bets were faced,
                // decimal.MinValue is returned.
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
            // The new instance starts with zeroed counters.
            return new StatRaiseVsFlopCBetFourBetPotIP();
        }
    }
}
