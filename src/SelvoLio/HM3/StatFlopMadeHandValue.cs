
/*
 * Sorts a player's flop made-hand category into a coarse text label: Unknown, Weak, OverPair,
 * TopPairGoodKicker or Strong. ProcessPlayerHand reads the category once and a switch picks the
 * label, so each call overwrites the previous one. Value returns the last label written. The stat
 * is plain text with no counting, so Denominator is null and the aggregator is None. Any category
 * the switch does not list gets an empty label.
 */
namespace SelvoLio.HM3
{
    /// <summary>
    /// What kind of made hand we have on the flop
    /// </summary>
    public class StatFlopMadeHandValue : StatBase
    {
        //
        // Working variables
        //
        string _made_hand;

        //
        // Constructors and finalizers
        //
        public StatFlopMadeHandValue() : base()
        {
            // The empty string is also what the default case writes, so an empty Value cannot tell
            // an unprocessed stat from an unlisted category.
            _made_hand = "";
        }
        //
        // Public methods
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The property is read once into a local, and the switch works on that copy.
            MadeHandType mhv = playerhand.FlopMadeHandValue;
            switch (mhv)
            {
                // Unknown keeps its own label and is kept apart from the empty default.
                case MadeHandType.Unknown: _made_hand = StringConstants.HandStrengths.Unknown; break;
                // The weak group holds no-pair hands, bottom and second pair, low pocket pairs,
                // and hands whose strength sits on the board itself, such as StraightOnBoard or
                // TripsOnBoard.
                case MadeHandType.NoOvercards: case MadeHandType.TwoOvercards: case MadeHandType.OneOvercard:
                case MadeHandType.FlushBoardLowFlush: case MadeHandType.FlushBoardHighFlush: case MadeHandType.FlushBoardNutFlush:
                case MadeHandType.PairedBoardNoOvercards: case MadeHandType.PairedBoardOneOvercard: case MadeHandType.PairedBoardTwoOvercards:
                case MadeHandType.BottomPairAceKicker: case MadeHandType.BottomPairNonAceKicker: case MadeHandType.SecondPairAceKicker:
                case MadeHandType.SecondPairNonAceKicker: case MadeHandType.LowPairPlusPairedBoard: case MadeHandType.LowPocketPair:
                case MadeHandType.PocketPairOverPairPlusLowerPairedBoard: case MadeHandType.PocketPairPlusHigherPairedBoard:
                case MadeHandType.PocketPairPlusLowerPairedBoard: case MadeHandType.SecondPairPlusPairedBoard: case MadeHandType.SecondPocketPair:
                case MadeHandType.StraightOnBoard: case MadeHandType.TopPairPlusPairedBoard:
                // TopPairWeakKicker goes here, while the top-kicker and good-kicker versions get
                // their own label further down.
                case MadeHandType.TopPairWeakKicker: case MadeHandType.TwoPairsOnBoard:
                // FourFlushBoardLowFlush counts as weak, but the nut and high flushes on a
                // four-flush board are listed as strong.
                case MadeHandType.FourFlushBoardLowFlush: case MadeHandType.FourOfAKindOnBoard:
                case MadeHandType.FullHouseOnBoard:
                case MadeHandType.StraightFlushOnBoard:
                case MadeHandType.TripsOnBoard:
                    _made_hand = StringConstants.HandStrengths.Weak;
                    break;
                // An overpair gets its own label, separate from both weak and strong.
                case MadeHandType.OverPair:
                    _made_hand = StringConstants.HandStrengths.OverPair;
                    break;
                // Top pair with a top kicker and top pair with a good kicker share one label.
                case MadeHandType.TopPairTopKicker: case MadeHandType.TopPairGoodKicker:
                    _made_hand = StringConstants.HandStrengths.TopPairGoodKicker;
                    break;
                // The strong group covers two pair, sets, trips, straights, flushes, full houses,
                // quads and straight flushes that are made with the player's own cards.
                case MadeHandType.TopPairPlusPair:
                case MadeHandType.NonTopTwoPair:
                case MadeHandType.TopTwoPair:
                case MadeHandType.LowSet: case MadeHandType.SecondSet: case MadeHandType.HighSet: case MadeHandType.LowTripsHighKicker: case MadeHandType.LowTripsLowKicker:
                case MadeHandType.SecondTripsHighKicker: case MadeHandType.SecondTripsLowKicker: case MadeHandType.HighTripsHighKicker: case MadeHandType.HighTripsLowKicker:
                case MadeHandType.TwoCardNutStraight: case MadeHandType.TwoCardStraight: case MadeHandType.OneCardNutStraight: case MadeHandType.OneCardStraight:
                // On a three-flush board every flush is strong, including the low one, unlike the
                // four-flush board case.
                case MadeHandType.ThreeFlushBoardNutFlush: case MadeHandType.ThreeFlushBoardHighFlush: case MadeHandType.ThreeFlushBoardLowFlush:
                case MadeHandType.FourFlushBoardNutFlush: case MadeHandType.FourFlushBoardHighFlush:
                case MadeHandType.TwoCardFullHouseWithoutPocketPair: case MadeHandType.OneCardFullHouseTripsOnBoard: case MadeHandType.OneCardFullHouseTopPair: case MadeHandType.OneCardFullHouseBottomPair:
                case MadeHandType.TwoCardStraightFlush: case MadeHandType.OneCardStraightFlush:
                case MadeHandType.FourOfAKindWithPocketPair: case MadeHandType.FourOfAKindWithoutPocketPair: case MadeHandType.FullHouseWithPocketPairNoTripsOnBoard: case MadeHandType.FullHouseWithPocketPairTripsOnBoard:
                    _made_hand = StringConstants.HandStrengths.Strong;
                    break;
                // Any category not listed above clears the label to an empty string instead of
                // keeping the previous value.
                default: _made_hand = ""; break;
            }
        }
        public override string Header => StringConstants.MadeHandStrengths.Header;
        public override string SearchTerms => "madehand;";
        public override string UserStatname => StringConstants.MadeHandStrengths.Header;
        public override StatCategories Category => StatCategories.General;
        public override string NumericalSortKey1 => "a";
        public override string HeaderMouseOverText => "Strength of made hand on flop. Hands with all or nearly all outs are monsters. Hands with many outs but with non-dominating liabilities are strong. Hands that make no good blocker hand with many liabilities are weak. There are degrees of weakness and degrees of strength here: any hand that does not have move possibility is triple weak.";
        public override string MouseOverText => "";
        public override object Value
        {
            get { return _made_hand; }
        }
        /// <summary>
        /// Null matches the text data type, since no count stands behind the label.
        /// </summary>
        public override object Denominator => null;
        public override StatAggregators Aggregator => StatAggregators.None;
        public override StatDataTypes DataType => StatDataTypes.Text;
        public override object Clone()
        {
            // The clone is a new instance with an empty label.
            return new StatFlopMadeHandValue();
        }
    }
}
