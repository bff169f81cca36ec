/*
 * Maps a player's river made-hand classification to a coarse hand-class label such as Pair, Flush
 * or FullHouse, a summary of the finer labels produced by StatRiverMadeHandValue.
 * ProcessPlayerHand reads playerhand.RiverMadeHandValue and sets the single value field, and Value
 * returns whatever the most recent hand set. Column metadata matches the detailed stat except
 * SearchTerms and HeaderMouseOverText, which carry a summary marker.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
	public class StatRiverMadeHandValueSummary : StatBase
	{
        /// <summary>
        /// Latest summary label; overwritten by each processed hand and empty until the first.
        /// </summary>
        private string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRiverMadeHandValueSummary()
		{
			this.value="";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			MadeHandType madeHandType = playerhand.RiverMadeHandValue;

            // An unlisted type goes to the default branch and keeps the previous label, or the
            // empty string before any hand.
            switch (madeHandType)
            {
                case MadeHandType.Unknown:
                    value = "Unknown";
                    break;
                // Unlike the detailed stat, the no-overcard and overcard cases all share the
                // single Nothing label.
                case MadeHandType.NoOvercards:
                case MadeHandType.TwoOvercards:
                case MadeHandType.OneOvercard:
                    value = "Nothing";
                    break;
                // Every one-pair type, whether pocket pair, paired hole card or paired board,
                // reduces to Pair; kicker and pair rank are dropped.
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
                    value = "Pair";
                    break;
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
                    value = "TwoPair";
                    break;
                // Sets and trips are not separated; both, plus trips on the board, become Trips.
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
                    value = "Trips";
                    break;
                    // straight
                case MadeHandType.TwoCardNutStraight:
                case MadeHandType.OneCardNutStraight:
                case MadeHandType.TwoCardStraight:
                case MadeHandType.OneCardStraight:
                case MadeHandType.StraightOnBoard:
                    // Nut, non-nut, one-card, two-card and board straights all become Straight.
                    value = "Straight";
                    break;
                    // flush board
                case MadeHandType.ThreeFlushBoardNutFlush:
                // Flush-board size and nut status are both discarded, so every flush type here
                // becomes Flush.
                case MadeHandType.ThreeFlushBoardHighFlush:
                case MadeHandType.ThreeFlushBoardLowFlush:
                case MadeHandType.FourFlushBoardNutFlush:
                case MadeHandType.FourFlushBoardHighFlush:
                case MadeHandType.FourFlushBoardLowFlush:
                case MadeHandType.FlushBoardNutFlush:
                case MadeHandType.FlushBoardHighFlush:
                case MadeHandType.FlushBoardLowFlush:
                    value = "Flush";
                    break;

                    // full houses
                case MadeHandType.FullHouseWithPocketPairNoTripsOnBoard:
                case MadeHandType.FullHouseWithPocketPairTripsOnBoard:
                case MadeHandType.TwoCardFullHouseWithoutPocketPair:
                case MadeHandType.OneCardFullHouseTripsOnBoard:
                case MadeHandType.OneCardFullHouseTopPair:
                case MadeHandType.OneCardFullHouseBottomPair:
                case MadeHandType.FullHouseOnBoard:
                    // All full-house types reduce to FullHouse, regardless of how many pocket
                    // cards take part.
                    value = "FullHouse";
                    break;

                    // 4 of a kind
                case MadeHandType.FourOfAKindWithPocketPair:
                case MadeHandType.FourOfAKindWithoutPocketPair:
                case MadeHandType.FourOfAKindOnBoard:
                    value = "FourOfAKind";
                    break;
                    // straight/royal flushes
                case MadeHandType.TwoCardStraightFlush:
                // Two-card, one-card and board straight flushes all become StraightOrRoyalFlush.
                case MadeHandType.OneCardStraightFlush:
                case MadeHandType.StraightFlushOnBoard:
                    value = "StraightOrRoyalFlush";
                    break;
                default:
                    break;
            }
		}

		public override string Header => "RiverMadeHandValue";

        /// <summary>
        /// The summary suffix here and in HeaderMouseOverText is what sets this column apart, since
        /// Header, UserStatname and sort key repeat the detailed stat's values.
        /// </summary>
        public override string SearchTerms => "RiverMadeHandValue(Summary)";

		public override string UserStatname => "RiverMadeHandValue";
        
        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => "9500";

        public override string HeaderMouseOverText => "RiverMadeHandValue (Summary)";

        public override string MouseOverText => "";

        public override object Value => this.value;
        
        public override object Denominator => null;

        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;

        /// <summary>
        /// Returns a new summary stat through the constructor; the current label is not copied into
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
		{
			IStat userStat;
			userStat = new StatRiverMadeHandValueSummary();
			return userStat;
		}
	}
}
