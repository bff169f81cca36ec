/*
 * Sorts a player's flop holding into a text bucket: the MadeHandType the hand reports maps to "No
 * Flop Cards", "Exploits", "Strong", "Marginal" or "Monsters", or else to an empty string.
 * ProcessPlayerHand overwrites a single label field on each call, so Value reflects only the last
 * hand processed and is not a tally. The stat is typed as Text, with no aggregator and a null
 * denominator, which fits a per-hand label rather than a ratio.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopMadeHandValue : StatBase
    {

        // Cus
        private string _Cus = "";

        /// <summary>
        /// Unlike the counter stats, each call replaces the label instead of adding to it, and
        /// nothing from earlier hands survives.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            switch (playerhand.FlopMadeHandValue)
            {
                // Unknown is the only type mapped to "No Flop Cards".
                case (MadeHandType.Unknown):
                    _Cus = "No Flop Cards";
                    break;
                // Everything from here down to StraightFlushOnBoard falls through to "Exploits".
                // That covers overcard-only holdings, lower pocket pairs, weak-kicker top pair,
                // second and bottom pairs, and the paired, straight, flush, trips, full house,
                // quads and straight flush board types.
                case (MadeHandType.NoOvercards):
                case (MadeHandType.OneOvercard):
                case (MadeHandType.TwoOvercards):
                case (MadeHandType.SecondPocketPair):
                case (MadeHandType.LowPocketPair):
                case (MadeHandType.TopPairWeakKicker):
                case (MadeHandType.SecondPairAceKicker):
                case (MadeHandType.SecondPairNonAceKicker):
                case (MadeHandType.BottomPairAceKicker):
                case (MadeHandType.BottomPairNonAceKicker):
                case (MadeHandType.PairedBoardTwoOvercards):
                case (MadeHandType.PairedBoardOneOvercard):
                case (MadeHandType.PairedBoardNoOvercards):
                case (MadeHandType.TopPairPlusPairedBoard):
                case (MadeHandType.SecondPairPlusPairedBoard):
                case (MadeHandType.LowPairPlusPairedBoard):
                case (MadeHandType.PocketPairOverPairPlusLowerPairedBoard):
                case (MadeHandType.PocketPairPlusLowerPairedBoard):
                case (MadeHandType.PocketPairPlusHigherPairedBoard):
                case (MadeHandType.TwoPairsOnBoard):
                case (MadeHandType.StraightOnBoard):
                // Flush types split here: on a flush board every flush lands in "Exploits", but on
                // a four-flush board only the low flush does. The nut and high four-flush types
                // and all three three-flush types go to "Monsters" below.
                case (MadeHandType.FourFlushBoardLowFlush):
                case (MadeHandType.FlushBoardNutFlush):
                case (MadeHandType.FlushBoardHighFlush):
                case (MadeHandType.FlushBoardLowFlush):
                case (MadeHandType.FullHouseOnBoard):
                case (MadeHandType.TripsOnBoard):
                case (MadeHandType.FourOfAKindOnBoard):
                case (MadeHandType.StraightFlushOnBoard):
                    _Cus = "Exploits";
                    break;
                // OverPair alone is "Strong".
                case (MadeHandType.OverPair):
                    _Cus = "Strong";
                    break;
                // Only top pair with a top or good kicker is "Marginal", because TopPairWeakKicker
                // was already sent to "Exploits" above.
                case (MadeHandType.TopPairTopKicker):
                case (MadeHandType.TopPairGoodKicker):
                    _Cus = "Marginal";
                    break;
                // Two pair, sets, every trips variant, the stronger flush types, full houses,
                // quads and straight flushes listed here all become "Monsters".
                case (MadeHandType.TopTwoPair):
                case (MadeHandType.TopPairPlusPair):
                case (MadeHandType.NonTopTwoPair):
                case (MadeHandType.HighSet):
                case (MadeHandType.SecondSet):
                case (MadeHandType.LowSet):
                case (MadeHandType.HighTripsHighKicker):
                case (MadeHandType.HighTripsLowKicker):
                case (MadeHandType.SecondTripsHighKicker):
                case (MadeHandType.SecondTripsLowKicker):
                case (MadeHandType.LowTripsHighKicker):
                case (MadeHandType.LowTripsLowKicker):
                case (MadeHandType.ThreeFlushBoardNutFlush):
                case (MadeHandType.ThreeFlushBoardHighFlush):
                case (MadeHandType.ThreeFlushBoardLowFlush):
                case (MadeHandType.FourFlushBoardNutFlush):
                case (MadeHandType.FourFlushBoardHighFlush):
                case (MadeHandType.FullHouseWithPocketPairNoTripsOnBoard):
                case (MadeHandType.FullHouseWithPocketPairTripsOnBoard):
                case (MadeHandType.TwoCardFullHouseWithoutPocketPair):
                case (MadeHandType.OneCardFullHouseTripsOnBoard):
                case (MadeHandType.OneCardFullHouseTopPair):
                case (MadeHandType.OneCardFullHouseBottomPair):
                case (MadeHandType.FourOfAKindWithPocketPair):
                case (MadeHandType.FourOfAKindWithoutPocketPair):
                case (MadeHandType.TwoCardStraightFlush):
                case (MadeHandType.OneCardStraightFlush):
                    _Cus = "Monsters";
                    break;
                // Any type not listed falls back to its underlying integer, and values 80 to 83
                // inclusive still count as "Monsters". For example, 81 gives "Monsters" and 84
                // gives an empty label. The empty string also replaces whatever the previous hand
                // set.
                default:
                    int handValue = (int)playerhand.FlopMadeHandValue;
                    _Cus = (handValue >= 80 && handValue <= 83) ? "Monsters" : "";
                    break;

            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_MH Type"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_MH_Type"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_MH Type"; }
        }

        public override StatCategories Category
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }

        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "df"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_MH Type"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        /// <summary>
        /// Returns the last label set, or the empty string from construction if no hand has been
        /// processed.
        /// </summary>
        public override object Value
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _Cus; }
        }

        /// <summary>
        /// A text label has no sample count, so there is no denominator.
        /// </summary>
        public override object Denominator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Text; }
        }

        /// <summary>
        /// The clone starts with an empty label rather than copying the current one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopMadeHandValue();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public StatFlopMadeHandValue()
        {
            // Sets the same empty label as the field initializer, so a new instance never reports
            // a category before its first hand.
            _Cus = "";
        }
    }
}
