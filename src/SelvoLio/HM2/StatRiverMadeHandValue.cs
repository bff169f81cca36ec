/*
 * Turns a player's river made-hand classification into a detailed text label for a stat column.
 * Each call to ProcessPlayerHand reads playerhand.RiverMadeHandValue, picks a label through one
 * switch and stores it in the single value field, which Value then exposes, so the most recently
 * processed hand decides what Value returns. Some related cases are folded together, such as top
 * pair with a good or weak kicker, while others keep separate labels, like ace versus non-ace
 * kickers for second and bottom pair. The remaining overrides are fixed column metadata: text data
 * type, no denominator and no aggregator.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatRiverMadeHandValue : StatBase
	{
        /// <summary>
        /// Holds the label from the latest ProcessPlayerHand call; each hand overwrites it rather
        /// than adding to it.
        /// </summary>
        private string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRiverMadeHandValue()
		{
			// Starts empty, so Value reports an empty string for an instance that has not yet
			// processed a hand.
			this.value="";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
            // The river classification is the only input this stat reads from the hand.
            MadeHandType madeHandType = playerhand.RiverMadeHandValue;

            // Types not listed fall to the default branch, which leaves value untouched, so such a
            // hand keeps the previous hand's label, or the empty string if none came before.
            switch (madeHandType)
            {
                case MadeHandType.Unknown:
                    value = "Unknown";
                    break;
                case MadeHandType.NoOvercards:
                    value = "AnyNoOvercards";
                    break;
                // Hands with one or two overcards get the same label as NoOvercards, so this stat
                // does not tell them apart.
                case MadeHandType.TwoOvercards:
                case MadeHandType.OneOvercard:
                    value = "AnyNoOvercards";
                    break;
                case MadeHandType.OverPair:
                    value = "OverPair";
                    break;
                // Low and second pocket pairs land in one bottom-pocket-pair label; only OverPair
                // keeps its own.
                case MadeHandType.LowPocketPair:
                case MadeHandType.SecondPocketPair:
                    value = "BottomPocketPair";
                    break;
                case MadeHandType.TopPairTopKicker:
                    value = "TopPairTopKicker";
                    break;
                // Only the top kicker is split out; good and weak kickers share one label.
                case MadeHandType.TopPairGoodKicker:
                case MadeHandType.TopPairWeakKicker:
                    value = "TopPairGoodOrWorseKicker";
                    break;
                // Each kicker variant gets its own second-pair label.
                case MadeHandType.SecondPairAceKicker:
                    value = "SecondPairAceKicker";
                    break;
                case MadeHandType.SecondPairNonAceKicker:
                    value = "SecondPairNonAceKicker";
                    break;
                // As above, bottom pair is split by ace and non-ace kicker.
                case MadeHandType.BottomPairAceKicker:
                    value = "BottomPairAceKicker";
                    break;
                case MadeHandType.BottomPairNonAceKicker:
                    value = "BottomPairNonAceKicker";
                    break;
                // Every paired-board variant, whatever its overcard count, collapses to the plain
                // Pair label.
                case MadeHandType.PairedBoardTwoOvercards:
                case MadeHandType.PairedBoardOneOvercard:
                case MadeHandType.PairedBoardNoOvercards:
                    value = "Pair";
                    break;
                // This and the following four groups all produce TwoPair, so two-pair hands are
                // not split by which pocket or board cards made them.
                case MadeHandType.TopTwoPair:
                case MadeHandType.TopPairPlusPair:
                case MadeHandType.NonTopTwoPair:
                    value = "TwoPair";
                    break;
                case MadeHandType.TopPairPlusPairedBoard:
                case MadeHandType.SecondPairPlusPairedBoard:
                case MadeHandType.LowPairPlusPairedBoard:
                    value = "TwoPair";
                    break;
                case MadeHandType.PocketPairOverPairPlusLowerPairedBoard:
                    value = "TwoPair";
                    break;
                case MadeHandType.PocketPairPlusLowerPairedBoard:
                case MadeHandType.PocketPairPlusHigherPairedBoard:
                    value = "TwoPair";
                    break;
                case MadeHandType.TwoPairsOnBoard:
                    value = "TwoPair";
                    break;
                // HighSet stays apart while second and low sets merge; the trips groups below are
                // split by kicker only, not by the rank of the trips.
                case MadeHandType.HighSet:
                    value = "HighSet";
                    break;
                case MadeHandType.SecondSet:
                case MadeHandType.LowSet:
                    value = "LowSet";
                    break;
                case MadeHandType.HighTripsHighKicker:
                case MadeHandType.SecondTripsHighKicker:
                case MadeHandType.LowTripsHighKicker:
                    value = "TripsHighKicker";
                    break;
                case MadeHandType.HighTripsLowKicker:
                case MadeHandType.SecondTripsLowKicker:
                case MadeHandType.LowTripsLowKicker:
                    value = "TripsLowKicker";
                    break;
                // Trips lying on the board get their own Trips label, separate from both kicker
                // groups.
                case MadeHandType.TripsOnBoard:
                    value = "Trips";
                    break;
                    // straight
                case MadeHandType.TwoCardNutStraight:
                    // Nut and non-nut straights share a label: a two-card nut straight yields the
                    // same TwoCardStraight as an ordinary two-card straight, and the same holds
                    // for one-card straights.
                    value = "TwoCardStraight";
                    break;
                case MadeHandType.OneCardNutStraight:
                    value = "OneCardStraight";
                    break;
                case MadeHandType.TwoCardStraight:
                    value = "TwoCardStraight";
                    break;
                case MadeHandType.OneCardStraight:
                    value = "OneCardStraight";
                    break;
                case MadeHandType.StraightOnBoard:
                    value = "StraightOnBoard";
                    break;
                    // flush board
                case MadeHandType.ThreeFlushBoardNutFlush:
                    // On three- and four-flush boards only the nut flush is labelled apart; high
                    // and low flushes merge into the non-nut label.
                    value = "3-BoardFlushUsingPocketNutCard";
                    break;
                case MadeHandType.ThreeFlushBoardHighFlush:
                    value = "3-BoardFlushUsingPocketNonNutCard";
                    break;
                case MadeHandType.ThreeFlushBoardLowFlush:
                    value = "3-BoardFlushUsingPocketNonNutCard";
                    break;
                case MadeHandType.FourFlushBoardNutFlush:
                    value = "4-BoardFlushUsingPocketNutCard";
                    break;
                case MadeHandType.FourFlushBoardHighFlush:
                case MadeHandType.FourFlushBoardLowFlush:
                    value = "4-BoardFlushUsingPocketNonNutCard";
                    break;
                // With a five-card flush board, nut, high and low flushes all take one label.
                case MadeHandType.FlushBoardNutFlush:
                case MadeHandType.FlushBoardHighFlush:
                case MadeHandType.FlushBoardLowFlush:
                    value = "5-BoardFlushUsingPocketCard";
                    break;

                    // full houses
                case MadeHandType.FullHouseWithPocketPairNoTripsOnBoard:
                    // Full houses are told apart by whether a pocket pair, two cards, one card or
                    // no pocket card takes part; the three one-card cases share a label.
                    value = "FullHouseUsingPocketPair";
                    break;
                case MadeHandType.FullHouseWithPocketPairTripsOnBoard:
                    value = "FullHouseTripsOnBoardUsingPocketPair";
                    break;
                case MadeHandType.TwoCardFullHouseWithoutPocketPair:
                    value = "TwoCardFullHouseNoPocketPair";
                    break;
                case MadeHandType.OneCardFullHouseTripsOnBoard:
                case MadeHandType.OneCardFullHouseTopPair:
                case MadeHandType.OneCardFullHouseBottomPair:
                    value = "OneCardFullHouseNoPocketPair";
                    break;
                case MadeHandType.FullHouseOnBoard:
                    value = "BoardFullHouseNoPocketCardInvolved";
                    break;

                    // 4 of a kind
                case MadeHandType.FourOfAKindWithPocketPair:
                    // The quads labels separate using a pocket pair, using one pocket card, and
                    // quads lying wholly on the board.
                    value = "FourOfAKindUsingPocketPair";
                    break;
                case MadeHandType.FourOfAKindWithoutPocketPair:
                    value = "FourOfAKindUsingOncePocketCard";
                    break;
                case MadeHandType.FourOfAKindOnBoard:
                    value = "BoardFourOfAKind";
                    break;
                    // straight/royal flushes
                case MadeHandType.TwoCardStraightFlush:
                    value = "TwoCardStraightFlush";
                    break;
                case MadeHandType.OneCardStraightFlush:
                    value = "OneCardStraightFlush";
                    break;
                case MadeHandType.StraightFlushOnBoard:
                    value = "BoardStraightFlush";
                    break;
                default:
                    break;
            }
		}

		/// <summary>
		/// Header and UserStatname equal the summary variant's; SearchTerms and HeaderMouseOverText
		/// are where the two classes differ.
		/// </summary>
		public override string Header => "RiverMadeHandValue";

        public override string SearchTerms => "RiverMadeHandValue";

		public override string UserStatname => "RiverMadeHandValue";
        
        public override StatCategories Category => StatCategories.General;

        /// <summary>
        /// Same sort key as the summary variant.
        /// </summary>
        public override string NumericalSortKey1 => "9500";

        public override string HeaderMouseOverText => "RiverMadeHandValue";

        public override string MouseOverText => "";

        /// <summary>
        /// Exposes the stored label directly; no denominator or aggregator is supplied alongside
        /// it.
        /// </summary>
        public override object Value => this.value;
        
        public override object Denominator => null;

        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;

        /// <summary>
        /// Builds a fresh instance through the constructor, so the clone starts with an empty value
        /// rather than this instance's current label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
		{
			IStat userStat;
			userStat = new StatRiverMadeHandValue();
			return userStat;
		}
	}
}
