/*
 * Measures how often a player raises a river continuation bet in pots that went past a single
 * raise preflop, as raises divided by bets faced. ProcessPlayerHand uses the same filter shape as
 * the flop four-bet stat in this document, swapping every flop property for its river counterpart.
 * A faced bet is counted for any fold, call or raise, and a raise is counted on top. So
 * _cbetRaised never exceeds _cbetFaced.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaiseVsRiverCBetFourBetPotIP : StatBase
    {
        int _cbetFaced;
        int _cbetRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand passes the preflop test if either four-bet flag is set or the preflop action
            // string is longer than two characters. The hand is also skipped when stacks rule out
            // a river raise, or when CheckRiver is set and the river action string has more than
            // one character.
            if (!playerhand.FacingRiverContinuationBet ||
                playerhand.NoRiverFirstRaisePossibleDueToStackSizes ||
                (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) ||
                (playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1))
            {
                return;
            }

            // A hand that passes the filter but records no fold, call or raise counts nowhere.
            if (playerhand.FoldedToRiverContinuationBet ||
                playerhand.CalledRiverContinuationBet ||
                playerhand.RaisedRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref _cbetFaced);
            }

            // Only a raise reaches the second increment; it was already counted as faced above.
            if (!playerhand.RaisedRiverContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _cbetRaised);
        }

        public override string Header
        {
            get
            {
                return "RvRCB(4Bet)";
            }
        }
        public override string SearchTerms
        {
            get
            {
                // "F5R" sets this apart from the flop stats in this document, which all use "F4R".
                return "F5R";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Raise vs River CBet 4Bet P IP";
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
                return "Raise vs River CBet after 4Bet IP";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Raise vs River CBet 4Bet P IP";
            }
        }
        public override object Value
        {
            get
            {
                // For example, 1 raise out of 5 faced gives 0.2m. With none faced,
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
            // The clone starts with both counters at zero.
            return new StatRaiseVsRiverCBetFourBetPotIP();
        }
    }
}
