/*
 * Two statistics turn the river made-hand classification stored on a player hand into a text
 * label, one detailed and one grouped by broad hand rank. Each class has a single string field.
 * ProcessPlayerHand reads playerhand.RiverMadeHandValue, and a switch writes the matching label
 * into the field. Value then returns that field. Before any hand is processed, Value returns the
 * empty string the field starts with. The remaining overrides are constant descriptors, with no
 * denominator, no aggregation and a Text data type.
 */
namespace SelvoLio.HM3
{
    /// <summary>
    /// Detailed label. Several related MadeHandType members share one label, but strength details
    /// such as kicker class, set height, flush height and card count stay visible. For example,
    /// TopPairGoodKicker and TopPairWeakKicker both give "Top Pair Non Top Kicker", while
    /// TopPairTopKicker keeps its own label.
    /// </summary>
    public class StatRiverMadeHandValue : StatBase
    {
        /// <summary>
        /// Holds the label from the most recent ProcessPlayerHand call, so an instance reflects
        /// only one hand at a time. It starts empty, and Value exposes it unchanged.
        /// </summary>
        private string _int = "";

        // ******************************************
        // * R U N  T I M E   I N F O R M A T I O N *
        // ******************************************

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Uses only the river classification, so flop and turn states never affect this stat.
            MadeHandType mht = playerhand.RiverMadeHandValue;

            // The switch has no default branch. A value that matches none of the cases leaves _int
            // as it was, which is either the previous hand's label or "" on a fresh instance.
            switch (mht)
            {
                case MadeHandType.Unknown:
                    _int = "Unknown";
                    break;
                // The no-overcards, one-overcard and two-overcards cases collapse into one label,
                // so the overcard count is dropped here.
                case MadeHandType.NoOvercards:
                case MadeHandType.OneOvercard:
                case MadeHandType.TwoOvercards:
                    _int = "No Made Hand";
                    break;
                case MadeHandType.OverPair:
                    _int = "Over Pair";
                    break;
                // Both lower pocket-pair cases read as "Under Pair", which sets them apart from
                // OverPair above.
                case MadeHandType.SecondPocketPair:
                case MadeHandType.LowPocketPair:
                    _int = "Under Pair";
                    break;
                // The top-pair cases are split only by whether the kicker is the top one. The good
                // and weak kickers fall into the second bucket.
                case MadeHandType.TopPairTopKicker:
                    _int = "Top Pair Top Kicker";
                    break;
                case MadeHandType.TopPairGoodKicker:
                case MadeHandType.TopPairWeakKicker:
                    _int = "Top Pair Non Top Kicker";
                    break;
                // The second-pair and bottom-pair labels ignore whether the kicker is an ace. Each
                // pair height keeps a single label.
                case MadeHandType.SecondPairAceKicker:
                case MadeHandType.SecondPairNonAceKicker:
                    _int = "Second Pair";
                    break;
                case MadeHandType.BottomPairAceKicker:
                case MadeHandType.BottomPairNonAceKicker:
                    _int = "Third Pair";
                    break;
                case MadeHandType.PairedBoardTwoOvercards:
                case MadeHandType.PairedBoardOneOvercard:
                case MadeHandType.PairedBoardNoOvercards:
                    _int = "Pairs on board 2 overcards";
                    break;
                // TopPairPlusPair is shown as "Top 2 Pair" together with TopTwoPair. NonTopTwoPair
                // gets its own label just below.
                case MadeHandType.TopTwoPair:
                case MadeHandType.TopPairPlusPair:
                    _int = "Top 2 Pair";
                    break;
                case MadeHandType.NonTopTwoPair:
                    _int = "Non top 2 pair";
                    break;
                // Two-pair hands that use a board pair are sorted by where the pair comes from: a
                // hole-card pair with a paired board, an overpair with a lower board pair, or a
                // pocket pair with a board pair of either height.
                case MadeHandType.TopPairPlusPairedBoard:
                case MadeHandType.SecondPairPlusPairedBoard:
                case MadeHandType.LowPairPlusPairedBoard:
                    _int = "Two pair paired board";
                    break;
                case MadeHandType.PocketPairOverPairPlusLowerPairedBoard:
                    _int = "Two pair over pair paired board";
                    break;
                case MadeHandType.PocketPairPlusLowerPairedBoard:
                case MadeHandType.PocketPairPlusHigherPairedBoard:
                    _int = "Two pair pocket pair paired board";
                    break;
                case MadeHandType.TwoPairsOnBoard:
                    _int = "Two pair on board";
                    break;
                // Sets are split only into high and not high, with SecondSet and LowSet sharing
                // "Low Pocket pair set". Trips hands below are split by kicker instead, whatever
                // the height of the trips.
                case MadeHandType.HighSet:
                    _int = "High Pocket pair set";
                    break;
                case MadeHandType.SecondSet:
                case MadeHandType.LowSet:
                    _int = "Low Pocket pair set";
                    break;
                case MadeHandType.HighTripsHighKicker:
                case MadeHandType.SecondTripsHighKicker:
                case MadeHandType.LowTripsHighKicker:
                    _int = "Trips Board High Kicker";
                    break;
                case MadeHandType.HighTripsLowKicker:
                case MadeHandType.SecondTripsLowKicker:
                case MadeHandType.LowTripsLowKicker:
                    _int = "Trips Board Low Kicker";
                    break;
                case MadeHandType.TripsOnBoard:
                    _int = "Trips on board";
                    break;
                // Straights are split by whether they are the nut straight, whether one or two
                // hole cards are used. A straight made entirely on the board has its own label.
                case MadeHandType.TwoCardNutStraight:
                case MadeHandType.OneCardNutStraight:
                    _int = "Nut straight";
                    break;
                case MadeHandType.TwoCardStraight:
                case MadeHandType.OneCardStraight:
                    _int = "Non Nut Straight";
                    break;
                case MadeHandType.StraightOnBoard:
                    _int = "Straight on board";
                    break;
                // On three-flush and four-flush boards the flush height is kept. The only
                // exception is four-flush high and low, which share "4 flush Other flush". Every
                // flush-board variant collapses into "Flush on board".
                case MadeHandType.ThreeFlushBoardNutFlush:
                    _int = "3 Flush Nut flush";
                    break;
                case MadeHandType.ThreeFlushBoardHighFlush:
                    _int = "3 Flush High flush";
                    break;
                case MadeHandType.ThreeFlushBoardLowFlush:
                    _int = "3 Flush Low flush";
                    break;
                case MadeHandType.FourFlushBoardNutFlush:
                    _int = "4 flush Nut flush";
                    break;
                case MadeHandType.FourFlushBoardHighFlush:
                case MadeHandType.FourFlushBoardLowFlush:
                    _int = "4 flush Other flush";
                    break;
                case MadeHandType.FlushBoardNutFlush:
                case MadeHandType.FlushBoardHighFlush:
                case MadeHandType.FlushBoardLowFlush:
                    _int = "Flush on board";
                    break;
                // Full houses are split by whether a pocket pair is used and whether the board
                // shows trips. The three one-card variants share a single label.
                case MadeHandType.FullHouseWithPocketPairNoTripsOnBoard:
                    _int = "Full House with pocket pair";
                    break;
                case MadeHandType.FullHouseWithPocketPairTripsOnBoard:
                    _int = "Full House with pocket pair on trips board";
                    break;
                case MadeHandType.TwoCardFullHouseWithoutPocketPair:
                    _int = "2 Card full house without pocket pair";
                    break;
                case MadeHandType.OneCardFullHouseTripsOnBoard:
                case MadeHandType.OneCardFullHouseTopPair:
                case MadeHandType.OneCardFullHouseBottomPair:
                    _int = "1 Card full house";
                    break;
                case MadeHandType.FullHouseOnBoard:
                    _int = "Full House on board";
                    break;
                // Quads and straight flushes each keep one label per source: hole cards, a single
                // hole card, or the board.
                case MadeHandType.FourOfAKindWithPocketPair:
                    _int = "4 of a kind with pocket pair";
                    break;
                case MadeHandType.FourOfAKindWithoutPocketPair:
                    _int = "4 of a kind without pocket pair";
                    break;
                case MadeHandType.FourOfAKindOnBoard:
                    _int = "4 of a kind on the board";
                    break;
                case MadeHandType.TwoCardStraightFlush:
                    _int = "2 Card straight flush";
                    break;
                case MadeHandType.OneCardStraightFlush:
                    _int = "1 Card straight flush";
                    break;
                case MadeHandType.StraightFlushOnBoard:
                    _int = "Straight flush on board";
                    break;
            }
        }

        // ****************************
        // * G E T T E R S & S E T T E R S *
        // ****************************

        public override string Header
        {
            // NoInlining stops the JIT from inlining this getter. Every accessor and method in
            // both classes carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray"; }
        }

        /// <summary>
        /// This key is the only descriptor that separates this stat from the summary stat, apart
        /// from HeaderMouseOverText. Header and UserStatname are identical in both classes.
        /// </summary>
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "riverMadeHandValue"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }

        /// <summary>
        /// Both classes return the same sort key, so they cannot be told apart by this value.
        /// </summary>
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "1GA"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        /// <summary>
        /// Returns the stored label as an object. Because DataType below is Text, the consumer
        /// receives a string such as "Over Pair", or "" before the first hand.
        /// </summary>
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _int; }
        }

        /// <summary>
        /// Null because a text label has no ratio behind it. This matches Aggregator.None below.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Text; }
        }

        /// <summary>
        /// Returns a new instance instead of copying this one, so the clone starts with an empty
        /// label and must process a hand before Value is meaningful.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRiverMadeHandValue();
        }
    }

    /// <summary>
    /// Coarse counterpart of the class above. It reads the same river classification but maps it
    /// onto broad poker ranks: No Made Hand, Pairs, Two Pairs, Trips, Straight, Flush, Full House,
    /// Quads and Straight Flush, plus "Unknown". For example, TopPairGoodKicker gives "Top Pair Non
    /// Top Kicker" in the detailed stat but "Pairs" here.
    /// </summary>
    public class StatRiverMadeHandValueSummary : StatBase
    {
        /// <summary>
        /// Same role as _int above: holds the label for the latest hand only, and starts as the
        /// empty string.
        /// </summary>
        private string _summarystring= "";

        // ******************************************
        // * R U N  T I M E   I N F O R M A T I O N *
        // ******************************************

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Reads the same property as the detailed stat, so for one hand the two labels always
            // describe the same classification at different granularity.
            MadeHandType mht = playerhand.RiverMadeHandValue;

            // As above, there is no default branch. An unmatched value keeps the prior label. Each
            // case set here is a union of the detailed stat's groups, so the two switches cover
            // the same members.
            switch (mht)
            {
                case MadeHandType.Unknown:
                    _summarystring = "Unknown";
                    break;
                case MadeHandType.NoOvercards:
                case MadeHandType.OneOvercard:
                case MadeHandType.TwoOvercards:
                    _summarystring = "No Made Hand";
                    break;
                // Over pairs, under pairs and every top, second, bottom and paired-board pair fall
                // into "Pairs", whatever the kicker.
                case MadeHandType.OverPair:
                case MadeHandType.SecondPocketPair:
                case MadeHandType.LowPocketPair:
                case MadeHandType.TopPairTopKicker:
                case MadeHandType.TopPairGoodKicker:
                case MadeHandType.TopPairWeakKicker:
                case MadeHandType.SecondPairAceKicker:
                case MadeHandType.SecondPairNonAceKicker:
                case MadeHandType.BottomPairAceKicker:
                case MadeHandType.BottomPairNonAceKicker:
                case MadeHandType.PairedBoardTwoOvercards:
                case MadeHandType.PairedBoardOneOvercard:
                case MadeHandType.PairedBoardNoOvercards:
                    _summarystring = "Pairs";
                    break;
                // Every two-pair variant becomes "Two Pairs", including hands where both pairs are
                // on the board.
                case MadeHandType.TopTwoPair:
                case MadeHandType.TopPairPlusPair:
                case MadeHandType.NonTopTwoPair:
                case MadeHandType.TopPairPlusPairedBoard:
                case MadeHandType.SecondPairPlusPairedBoard:
                case MadeHandType.LowPairPlusPairedBoard:
                case MadeHandType.PocketPairOverPairPlusLowerPairedBoard:
                case MadeHandType.PocketPairPlusLowerPairedBoard:
                case MadeHandType.PocketPairPlusHigherPairedBoard:
                case MadeHandType.TwoPairsOnBoard:
                    _summarystring = "Two Pairs";
                    break;
                // Sets, trips with any kicker, and trips on the board are grouped together. The
                // distinction between a pocket pair and a board pair is lost here.
                case MadeHandType.HighSet:
                case MadeHandType.SecondSet:
                case MadeHandType.LowSet:
                case MadeHandType.HighTripsHighKicker:
                case MadeHandType.HighTripsLowKicker:
                case MadeHandType.SecondTripsHighKicker:
                case MadeHandType.SecondTripsLowKicker:
                case MadeHandType.LowTripsHighKicker:
                case MadeHandType.LowTripsLowKicker:
                case MadeHandType.TripsOnBoard:
                    _summarystring = "Trips";
                    break;
                // Nut, non-nut and board straights are merged.
                case MadeHandType.TwoCardNutStraight:
                case MadeHandType.OneCardNutStraight:
                case MadeHandType.TwoCardStraight:
                case MadeHandType.OneCardStraight:
                case MadeHandType.StraightOnBoard:
                    _summarystring = "Straight";
                    break;
                // All nine flush variants, across three-flush, four-flush and flush boards, become
                // "Flush".
                case MadeHandType.ThreeFlushBoardNutFlush:
                case MadeHandType.ThreeFlushBoardHighFlush:
                case MadeHandType.ThreeFlushBoardLowFlush:
                case MadeHandType.FourFlushBoardNutFlush:
                case MadeHandType.FourFlushBoardHighFlush:
                case MadeHandType.FourFlushBoardLowFlush:
                case MadeHandType.FlushBoardNutFlush:
                case MadeHandType.FlushBoardHighFlush:
                case MadeHandType.FlushBoardLowFlush:
                    _summarystring = "Flush";
                    break;
                // All seven full-house variants merge into "Full House".
                case MadeHandType.FullHouseWithPocketPairNoTripsOnBoard:
                case MadeHandType.FullHouseWithPocketPairTripsOnBoard:
                case MadeHandType.TwoCardFullHouseWithoutPocketPair:
                case MadeHandType.OneCardFullHouseTripsOnBoard:
                case MadeHandType.OneCardFullHouseTopPair:
                case MadeHandType.OneCardFullHouseBottomPair:
                case MadeHandType.FullHouseOnBoard:
                    _summarystring = "Full House";
                    break;
                // Quads from any source give "Quads", and straight flushes from any source give
                // "Straight Flush" below.
                case MadeHandType.FourOfAKindWithPocketPair:
                case MadeHandType.FourOfAKindWithoutPocketPair:
                case MadeHandType.FourOfAKindOnBoard:
                    _summarystring = "Quads";
                    break;
                case MadeHandType.TwoCardStraightFlush:
                case MadeHandType.OneCardStraightFlush:
                case MadeHandType.StraightFlushOnBoard:
                    _summarystring = "Straight Flush";
                    break;
            }
        }

        // ****************************
        // * G E T T E R S & S E T T E R S *
        // ****************************

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray"; }
        }

        public override string SearchTerms
        {
            // This is the key that tells the summary stat apart from riverMadeHandValue. Header,
            // UserStatname, Category and sort key match the detailed class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "riverMadeHandValueSummary"; } 
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "1GA"; }
        }

        public override string HeaderMouseOverText
        {
            // The "(S)" suffix is the only user-facing text that differs between the two stats,
            // because both headers read "x-ray".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "x-ray(S)"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        /// <summary>
        /// Returns the coarse label as an object, or "" before the first processed hand.
        /// </summary>
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _summarystring; }
        }

        /// <summary>
        /// No denominator and no aggregator, as in the detailed stat, so each value stands as a
        /// per-hand text.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Text; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Starts a new instance with an empty summary label, so no state carries over from
            // this object.
            return new StatRiverMadeHandValueSummary();
        }
    }
}
