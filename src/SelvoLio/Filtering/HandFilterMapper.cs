/*
 * Translates a per-player hand record (DHPlayerHand) and its game-type record into the enums,
 * strings and card indexes that hand filters compare against. Most public methods read one field
 * of the hand and map it through a switch or a static dictionary, with a default value for
 * anything unlisted. Position mapping is shared through ToPositionType. Card strings are split by
 * ParseCards into two-character chunks and turned into 0–51 indexes by ToCardIndex. The three
 * extension methods run a fresh HandAnalyzer over hole cards and board, then map the rank it
 * reports through one of three read-only lookup tables. Those tables are the class's only state,
 * and every method is marked NoInlining, so the JIT keeps each one as a separate call.
 */
using HandHistories.Objects.GameDescription;
using Model.Enums;
using Model.HandAnalyzers;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;
using DHPlayerHand = SelvoLio.DH2.DHPlayerHand;
using HandGameType = HandHistories.Objects.GameDescription.GameType;

namespace SelvoLio.Filtering
{
    internal static class HandFilterMapper
    {
        /// <summary>
        /// Checks the street flags from deepest to shallowest and returns the first one that is
        /// set. A hand with Sawshowdown true therefore reports Showdown whatever the other flags
        /// say. With no flag set, the player is treated as having stopped preflop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StreetType GetLastStreetSeen(DHPlayerHand hand)
        {
            if (hand.Sawshowdown) return StreetType.Showdown;

            if (hand.SawRiver) return StreetType.River;

            if (hand.SawTurn) return StreetType.Turn;

            if (hand.SawFlop) return StreetType.Flop;

            return StreetType.Preflop;
        }

        /// <summary>
        /// Maps the preflop situation the player faced onto the filter enum. Three-, four- and
        /// five-bet situations all collapse into TwoOrMoreRaisers. None maps to
        /// FoldedToPlayerInBigBlind, and any value not listed falls back to Unopened rather than
        /// failing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PreflopActionFacingPlayerType GetPreflopActionFacingPlayer(DH2.DHPlayerHand hand)
        {
            switch (hand.PreflopFacingAction)
            {
                case DH2.EnumFacingPreflop.None:
                    return PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind;
                case DH2.EnumFacingPreflop.Unopened:
                    return PreflopActionFacingPlayerType.Unopened;
                case DH2.EnumFacingPreflop.Limper:
                    return PreflopActionFacingPlayerType.OneLimper;
                case DH2.EnumFacingPreflop.MultipleLimpers:
                    return PreflopActionFacingPlayerType.TwoOrMoreLimpers;
                case DH2.EnumFacingPreflop.Raiser:
                    return PreflopActionFacingPlayerType.Raiser;
                case DH2.EnumFacingPreflop.RaiserAndCaller:
                    return PreflopActionFacingPlayerType.RaiserPlusCallers;
                case DH2.EnumFacingPreflop.ThreeBet:
                case DH2.EnumFacingPreflop.FourBet:
                case DH2.EnumFacingPreflop.FiveBet:
                    return PreflopActionFacingPlayerType.TwoOrMoreRaisers;
                default:
                    return PreflopActionFacingPlayerType.Unopened;
            }
        }

        /// <summary>
        /// Shared seat grouping used by GetPositionType, GetPositionName and both raiser-position
        /// getters. The numbered early and middle seats fold into EarlyPosition and MiddlePosition.
        /// Any other value, including the straddle seat, yields NoPositionType, so changing a case
        /// here changes all four callers at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static PositionType ToPositionType(DH2.EnumPosition position)
        {
            switch (position)
            {
                case DH2.EnumPosition.SB: return PositionType.SmallBlind;
                case DH2.EnumPosition.BB: return PositionType.BigBlind;
                case DH2.EnumPosition.EP:
                case DH2.EnumPosition.UTG:
                case DH2.EnumPosition.UTG_1:
                case DH2.EnumPosition.UTG_2: return PositionType.EarlyPosition;
                case DH2.EnumPosition.MP:
                case DH2.EnumPosition.MP1:
                case DH2.EnumPosition.MP2:
                case DH2.EnumPosition.MP3: return PositionType.MiddlePosition;
                case DH2.EnumPosition.CO: return PositionType.Cutoff;
                case DH2.EnumPosition.BTN: return PositionType.Button;
                default: return PositionType.NoPositionType;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PositionType GetPositionType(DH2.DHPlayerHand hand)
        {
            return HandFilterMapper.ToPositionType(hand.Position);
        }

        /// <summary>
        /// Builds the short label from the grouped position rather than the raw seat, so MP2 gives
        /// "MP" and UTG_1 gives "EP". NoPositionType, and with it the straddle seat, drops out of
        /// the switch and yields an empty string. GetPositionLabel is the variant that names the
        /// straddler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPositionName(DH2.DHPlayerHand hand)
        {
            switch (HandFilterMapper.ToPositionType(hand.Position))
            {
                case PositionType.EarlyPosition: return "EP";
                case PositionType.MiddlePosition: return "MP";
                case PositionType.Cutoff: return "CO";
                case PositionType.Button: return "BTN";
                case PositionType.SmallBlind: return "SB";
                case PositionType.BigBlind: return "BB";
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns exactly four characters of hole cards (rank, suit, rank, suit) into a
        /// starting-hand label. For example, "AsKs" gives "AKs", "AhKd" gives "AKo", and "QdQh"
        /// gives "QQ". Ranks keep their stored order, so "KsAs" gives "KAs". Any other length, such
        /// as a four-card hand, returns an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStartingHand(DH2.DHPlayerHand hand)
        {
            string startingHand = string.Empty;

            if (hand.HoleCards.Length == 4)
            {
                string firstRank = hand.HoleCards.Substring(0, 1);
                string firstSuit = hand.HoleCards.Substring(1, 1);
                string secondRank = hand.HoleCards.Substring(2, 1);
                string secondSuit = hand.HoleCards.Substring(3, 1);

                startingHand = firstRank + secondRank;

                // Pairs carry no suited/offsuit letter; only two different ranks get "s" or "o".
                if (firstRank != secondRank)
                {
                    startingHand += firstSuit == secondSuit ? "s" : "o";
                }
            }

            return startingHand;
        }

        /// <summary>
        /// The id is narrowed to a byte before the cast to Currency. Any value that matches no case
        /// is reported as USD rather than None.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CurrencyType GetCurrencyType(DH2.DHPlayerHand hand)
        {
            switch ((Currency)(byte)hand.CurrencyId)
            {
                case Currency.NONE:
                    return CurrencyType.None;
                case Currency.USD:
                    return CurrencyType.USD;
                case Currency.GBP:
                    return CurrencyType.GBP;
                case Currency.EURO:
                    return CurrencyType.EUR;
                case Currency.CHIPS:
                    return CurrencyType.Chips;
                case Currency.MIXED:
                    return CurrencyType.Mixed;
                default:
                    return CurrencyType.USD;
            }
        }

        /// <summary>
        /// A hand whose Line contains "???" reports NoStreetType whatever its Allin value.
        /// Otherwise the all-in street maps one to one, and unlisted values also give NoStreetType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StreetType GetAllInStreet(DHPlayerHand hand)
        {
            if (!hand.Line.Contains("???"))
            {
                switch (hand.Allin)
                {
                    case Street.Preflop:
                        return StreetType.Preflop;
                    case Street.Flop:
                        return StreetType.Flop;
                    case Street.Turn:
                        return StreetType.Turn;
                    case Street.River:
                        return StreetType.River;
                    case Street.Showdown:
                        return StreetType.Showdown;
                    default:
                        return StreetType.NoStreetType;
                }
            }

            return StreetType.NoStreetType;
        }

        /// <summary>
        /// Returns the three-bettor's grouped position as the numeric value of PositionType,
        /// narrowed to short. GetFirstRaiserPosition below uses the same grouping but returns the
        /// enum itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short GetThreeBettorPosition(DHPlayerHand hand) => (short)ToPositionType(hand.ThreeBettorPosition);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PositionType GetFirstRaiserPosition(DHPlayerHand hand) => ToPositionType(hand.FirstRaiserPosition);

        /// <summary>
        /// Converts a two-character card into an index equal to suit position times 13 plus rank
        /// position. For "Ah", 'A' sits at 12 in the rank string and 'h' at 2 in "cdhs", giving
        /// 2*13+12 = 38. "2c" gives 0 and "As" gives 51. Any string that is not exactly two
        /// characters long returns -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static short ToCardIndex(string card)
        {
            const string cards = "23456789TJQKA";

            if (card.Length != 2)
            {
                return -1;
            }

            int index = cards.IndexOf(card[0]);

            return System.Convert.ToInt16((("cdhs".IndexOf(card[1])) * cards.Length) + index);
        }

        /// <summary>
        /// Lazily splits a concatenated card string into two-character chunks and converts each one
        /// with ToCardIndex. Null or empty text yields nothing. A trailing single character fails
        /// the length check and is skipped, so "AhKd7" yields two indexes. Because this is an
        /// iterator, nothing is parsed until the caller enumerates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IEnumerable<short> ParseCards(string cardText)
        {
            if (!string.IsNullOrEmpty(cardText))
            {
                for (int index = 0; index < cardText.Length; index += 2)
                {
                    if (index + 2 > cardText.Length) continue;

                    string card = cardText.Substring(index, 2);

                    yield return ToCardIndex(card);
                }
            }
        }

        /// <summary>
        /// Returns the card index at a zero-based position, or -1 when the string holds too few
        /// whole cards. The sequence is materialised first, so the length check and the pick both
        /// see the same parsed cards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static short GetCardAt(string cardText, int position)
        {
            var cardArr = ParseCards(cardText).ToArray();

            if (cardArr.Length > position)
            {
                return cardArr.Skip(position).Take(1).First();
            }

            return -1;
        }

        /// <summary>
        /// Has one entry per whole two-character card in HoleCards, and is empty when HoleCards is
        /// null or empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short[] GetHoleCards(DHPlayerHand hand) => ParseCards(hand.HoleCards).ToArray();

        /// <summary>
        /// The flop is the first three board cards. A board with fewer than three cards yields a
        /// shorter array, not -1 entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short[] GetFlopCards(DHPlayerHand hand) => ParseCards(hand.BoardCards).Take(3).ToArray();

        /// <summary>
        /// The turn is the fourth board card (position 3). For board "AhKd7c2s" that is "2s",
        /// giving 3*13+0 = 39. A three-card board gives -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short GetTurnCard(DHPlayerHand hand) => GetCardAt(hand.BoardCards, 3);

        /// <summary>
        /// The river is the fifth board card (position 4), or -1 until five whole cards are stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short GetRiverCard(DHPlayerHand hand) => GetCardAt(hand.BoardCards, 4);

        /// <summary>
        /// Narrows the stored game type id to a byte, reads it as the hand-history GameType enum
        /// and maps it onto the filter's GameType. Ids with no case become AllGames, so an
        /// unrecognised game matches the broadest filter value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static GameType GetGameType(DH2.DHPlayerHand hand)
        {
            switch ((HandGameType)(byte)hand.PokergametypeId)
            {
                case HandGameType.NoLimitHoldem:
                    return GameType.HoldemNL;
                case HandGameType.FixedLimitHoldem:
                    return GameType.HoldemFL;
                case HandGameType.PotLimitOmaha:
                    return GameType.OmahaPL;
                case HandGameType.PotLimitHoldem:
                    return GameType.HoldemPL;
                case HandGameType.PotLimitOmahaHiLo:
                    return GameType.OmahaHiLoPL;
                case HandGameType.NoLimitHoldemCap:
                    return GameType.HoldemNLCAP;
                case HandGameType.PotLimitOmahaCap:
                    return GameType.OmahaPLCAP;
                // Several source variants collapse into one filter value: PotLimitOmahaPair counts as
                // OmahaPL, PotLimitOmahaPairHiLo as OmahaHiLoPL, and FixedLimitHoldemPokerFives as HoldemFL.
                case HandGameType.PotLimitOmahaPair:
                    return GameType.OmahaPL;
                case HandGameType.PotLimitOmahaPairHiLo:
                    return GameType.OmahaHiLoPL;
                case HandGameType.NoLimitOmaha:
                    return GameType.OmahaNL;
                case HandGameType.NoLimitOmahaHiLo:
                    return GameType.OmahaHiLoNL;
                case HandGameType.FixedLimitOmaha:
                    return GameType.OmahaFL;
                case HandGameType.FixedLimitOmahaHiLo:
                    return GameType.OmahaHiLoFL;
                case HandGameType.FixedLimitHoldemPokerFives:
                    return GameType.HoldemFL;
                default:
                    return GameType.AllGames;
            }
        }

        /// <summary>
        /// Only USD, GBP and EURO get a symbol. Chips, mixed, none and unknown currencies return an
        /// empty string, so GetGameLevel prints the bare number for them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCurrencySymbol(DH2.DHPlayerHand hand)
        {
            switch ((Currency)(byte)hand.CurrencyId)
            {
                case Currency.USD:
                    return "$";
                case Currency.GBP:
                    return "£";
                case Currency.EURO:
                    return "€";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Formats a level label from the currency symbol, the big blind multiplied by 100, the
        /// filter game type and the table type. For a USD hand with BigBlind 0.25, nBB is 25 and
        /// the label starts "$25 HoldemNL". When GameType is null, the last slot is formatted as
        /// empty, which leaves a trailing space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetGameLevel(DH2.DHPlayerHand hand)
        {
            int nBB = System.Convert.ToInt32(hand.BigBlind * 100);

            var curType = GetCurrencySymbol(hand);

            var gameType = GetGameType(hand);

            return string.Format("{0}{1} {2} {3}", new object[] { curType, nBB, gameType, hand.GameType?.TableType });
        }

        /// <summary>
        /// Looks up the analyzer's rank in FlushDrawTypes. A rank with no entry, including every
        /// rank that is not a flush draw, means NoFlushDraw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FlushDrawType ToFlushDrawType(ShowdownHands showdownHand)
        {
            FlushDrawType flushDrawType;

            if (FlushDrawTypes.TryGetValue(showdownHand, out flushDrawType)) return flushDrawType;

            return FlushDrawType.NoFlushDraw;
        }

        /// <summary>
        /// Maps analyzer flush-draw ranks to filter values. The table is built when the type is
        /// initialised and is only read after that.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, FlushDrawType> FlushDrawTypes = new Dictionary<ShowdownHands, FlushDrawType>()
        {
            {ShowdownHands.FlushDrawBackdoorOneCard, FlushDrawType.OneCardBackDoorNutFlushDraw},
            {ShowdownHands.FlushDrawBackdoorTwoCard, FlushDrawType.TwoCardBackdoorFlushDraw},
            {ShowdownHands.FlushDrawBackdoorTwoCardNut, FlushDrawType.TwoCardBackdoorNutFlushDraw},
            {ShowdownHands.FlushDrawOneCardLow, FlushDrawType.OneCardLowFlushDraw},
            {ShowdownHands.FlushDrawOneCardHigh, FlushDrawType.OneCardHighFlushDraw},
            {ShowdownHands.FlushDrawOneCardNut, FlushDrawType.OneCardNutFlushDraw},
            {ShowdownHands.FlushDrawTwoCardLow, FlushDrawType.TwoCardLowFlushDraw},
            {ShowdownHands.FlushDrawTwoCardHigh, FlushDrawType.TwoCardHighFlushDraw},
            {ShowdownHands.FlushDrawTwoCardNut, FlushDrawType.TwoCardNutFlushDraw}
        };

        /// <summary>
        /// Extension on hole cards. Each call builds a new HandAnalyzer from the flush-draw
        /// analyzer set (requested with false), analyses the cards against the board and maps the
        /// resulting rank through ToFlushDrawType. Nothing is cached between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static FlushDrawType GetFlushDrawType(this IEnumerable<Card> holeCards, BoardCards board)
        {
            HandAnalyzer handAnalyzer = new HandAnalyzer(HandAnalyzer.GetFlushDrawAnalyzers(false));

            var ah = handAnalyzer.Analyze(holeCards, board);

            return HandFilterMapper.ToFlushDrawType(ah.GetRank());
        }

        /// <summary>
        /// Unlisted ranks fall back to NoOvercards, so any rank absent from MadeHandTypes is
        /// filtered as high card with no overcards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static MadeHandType ToMadeHandType(ShowdownHands showdownHand)
        {
            MadeHandType type;

            if (MadeHandTypes.TryGetValue(showdownHand, out type)) return type;

            return MadeHandType.NoOvercards;
        }

        /// <summary>
        /// Many analyzer ranks collapse into coarser filter values. Third pair is filed with bottom
        /// pair, and every second, third or bottom pair without a top kicker becomes a
        /// non-ace-kicker pair. Bottom and middle sets both become LowSet, and trips on the flop
        /// count as trips on board. Royal flushes count as the matching straight flush.
        /// One-hole-card flushes share the four-flush-board values with FlushLow, FlushHigh and
        /// FlushNut. One filter value can therefore match several ranks, and editing an entry moves
        /// a rank to a different filter.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, MadeHandType> MadeHandTypes = new Dictionary<ShowdownHands, MadeHandType>
        {
            {ShowdownHands.HighCardNoOvercards, MadeHandType.NoOvercards},
            {ShowdownHands.HighCardOneOvercard, MadeHandType.OneOvercard},
            {ShowdownHands.HighCardTwoOvercards, MadeHandType.TwoOvercards},
            {ShowdownHands.PairedBoard, MadeHandType.PairedBoardNoOvercards},
            {ShowdownHands.PairedBoardNoOvercards, MadeHandType.PairedBoardNoOvercards},
            {ShowdownHands.PairedBoardOneOvercard, MadeHandType.PairedBoardOneOvercard},
            {ShowdownHands.PairedBoardTwoOvercards, MadeHandType.PairedBoardTwoOvercards},
            {ShowdownHands.PocketPairLowPair, MadeHandType.LowPocketPair},
            {ShowdownHands.PocketPairSecondPair, MadeHandType.SecondPocketPair},
            {ShowdownHands.PocketPairSecondOrWorse, MadeHandType.SecondPocketPair},
            {ShowdownHands.PocketPairOverpair, MadeHandType.OverPair},
            {ShowdownHands.TopPair, MadeHandType.TopPairWeakKicker},
            {ShowdownHands.TopPairWeakKicker, MadeHandType.TopPairWeakKicker},
            {ShowdownHands.TopPairDecentKicker, MadeHandType.TopPairGoodKicker},
            {ShowdownHands.TopPairTopKicker, MadeHandType.TopPairTopKicker},
            {ShowdownHands.SecondPair, MadeHandType.SecondPairNonAceKicker},
            {ShowdownHands.SecondPairWeakKicker, MadeHandType.SecondPairNonAceKicker},
            {ShowdownHands.SecondPairDecentKicker, MadeHandType.SecondPairNonAceKicker},
            {ShowdownHands.SecondPairTopKicker, MadeHandType.SecondPairAceKicker},
            {ShowdownHands.ThirdPair, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.ThirdPairWeakKicker, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.ThirdPairDecentKicker, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.ThirdPairTopKicker, MadeHandType.BottomPairAceKicker},
            {ShowdownHands.BottomPair, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.BottomPairWeakKicker, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.BottomPairDecentKicker, MadeHandType.BottomPairNonAceKicker},
            {ShowdownHands.BottomPairTopKicker, MadeHandType.BottomPairAceKicker},
            {ShowdownHands.OnBoardTwoPair, MadeHandType.TwoPairsOnBoard},
            {ShowdownHands.TwoPairNonTopTwoPair, MadeHandType.NonTopTwoPair},
            {ShowdownHands.TwoPairTopTwoPair, MadeHandType.TopTwoPair},
            {ShowdownHands.TwoPairPairedBoardBottomPair, MadeHandType.LowPairPlusPairedBoard},
            {ShowdownHands.TwoPairPairedBoardTopPair, MadeHandType.TopPairPlusPairedBoard},
            {ShowdownHands.TwoPairPairedBoardPocketPairSecondPair, MadeHandType.PocketPairPlusHigherPairedBoard},
            {ShowdownHands.TwoPairPairedBoardPocketPairOverpair, MadeHandType.PocketPairOverPairPlusLowerPairedBoard},
            {ShowdownHands.OnBoardThreeOfAKind, MadeHandType.TripsOnBoard},
            {ShowdownHands.ThreeOfAKindBottomSet, MadeHandType.LowSet},
            {ShowdownHands.ThreeOfAKindMiddleSet, MadeHandType.LowSet},
            {ShowdownHands.ThreeOfAKindSecondSet, MadeHandType.SecondSet},
            {ShowdownHands.ThreeOfAKindTopSet, MadeHandType.HighSet},
            {ShowdownHands.ThreeOfAKindTripsOnFlop, MadeHandType.TripsOnBoard},
            {ShowdownHands.ThreeOfAKindTripsWeakKicker, MadeHandType.LowTripsLowKicker},
            {ShowdownHands.ThreeOfAKindTripsHighKicker, MadeHandType.LowTripsHighKicker},
            {ShowdownHands.ThreeOfAKindTripsSecondSetWeakKicker, MadeHandType.SecondTripsLowKicker},
            {ShowdownHands.ThreeOfAKindTripsSecondSetHighKicker, MadeHandType.SecondTripsHighKicker},
            {ShowdownHands.ThreeOfAKindTripsTopSetWeakKicker, MadeHandType.HighTripsLowKicker},
            {ShowdownHands.ThreeOfAKindTripsTopSetHighKicker, MadeHandType.HighTripsHighKicker},
            {ShowdownHands.OnBoardStraight, MadeHandType.StraightOnBoard},
            {ShowdownHands.StraightOneCard, MadeHandType.OneCardStraight},
            {ShowdownHands.StraightOneCardLow, MadeHandType.OneCardStraight},
            {ShowdownHands.StraightOneCardBottom, MadeHandType.OneCardStraight},
            {ShowdownHands.StraightOneCardHigh, MadeHandType.OneCardStraight},
            {ShowdownHands.StraightOneCardNut, MadeHandType.OneCardNutStraight},
            {ShowdownHands.StraightTwoCard, MadeHandType.TwoCardStraight},
            {ShowdownHands.StraightTwoCardBottom, MadeHandType.TwoCardStraight},
            {ShowdownHands.StraightTwoCardNut, MadeHandType.TwoCardNutStraight},
            {ShowdownHands.FlushLow, MadeHandType.FourFlushBoardLowFlush},
            {ShowdownHands.FlushHigh, MadeHandType.FourFlushBoardHighFlush},
            {ShowdownHands.FlushNut, MadeHandType.FourFlushBoardNutFlush},
            {ShowdownHands.FlushOnBoard, MadeHandType.FlushBoardLowFlush},
            {ShowdownHands.FlushOnBoardLow, MadeHandType.FlushBoardLowFlush},
            {ShowdownHands.FlushOnBoardHigh, MadeHandType.FlushBoardHighFlush},
            {ShowdownHands.FlushOnBoardNut, MadeHandType.FlushBoardNutFlush},
            {ShowdownHands.FlushTwoCardLow, MadeHandType.ThreeFlushBoardLowFlush},
            {ShowdownHands.FlushTwoCardHigh, MadeHandType.ThreeFlushBoardHighFlush},
            {ShowdownHands.FlushTwoCardNut, MadeHandType.ThreeFlushBoardNutFlush},
            {ShowdownHands.FlushOneCardLow, MadeHandType.FourFlushBoardLowFlush},
            {ShowdownHands.FlushOneCardHigh, MadeHandType.FourFlushBoardHighFlush},
            {ShowdownHands.FlushOneCardNut, MadeHandType.FourFlushBoardNutFlush},
            {ShowdownHands.FullHouseOnBoard, MadeHandType.FullHouseOnBoard},
            {ShowdownHands.FullHousePocketPairNoTripsOnBoard, MadeHandType.FullHouseWithPocketPairNoTripsOnBoard},
            {ShowdownHands.FullHousePocketPairTripsOnBoard, MadeHandType.FullHouseWithPocketPairTripsOnBoard},
            {ShowdownHands.FullHouseOnePocketCard, MadeHandType.OneCardFullHouseTopPair},
            {ShowdownHands.FullHouseOneHoleCardNoTripsOnBoard, MadeHandType.OneCardFullHouseTopPair},
            {ShowdownHands.FullHouseTwoPocketCardsNoTripsOnBoard, MadeHandType.FullHouseWithPocketPairNoTripsOnBoard},
            {ShowdownHands.OnBoardFourOfAKind, MadeHandType.FourOfAKindOnBoard},
            {ShowdownHands.FourOfAKindNoPocketPair, MadeHandType.FourOfAKindWithoutPocketPair},
            {ShowdownHands.FourOfAKindPocketPair, MadeHandType.FourOfAKindWithPocketPair},
            {ShowdownHands.OnBoardStraightFlush, MadeHandType.StraightFlushOnBoard},
            {ShowdownHands.StraightFlushOneHoleCard, MadeHandType.OneCardStraightFlush},
            {ShowdownHands.StraightFlushTwoPocketCards, MadeHandType.TwoCardStraightFlush},
            {ShowdownHands.OnBoardRoyalFlush, MadeHandType.StraightFlushOnBoard},
            {ShowdownHands.RoyalFlushOneHoleCard, MadeHandType.OneCardStraightFlush},
            {ShowdownHands.RoyalFlushTwoPocketCards, MadeHandType.TwoCardStraightFlush}
        };

        /// <summary>
        /// Extension on a hole-card array. A new HandAnalyzer built from the hand-value analyzers
        /// classifies the made hand, and its rank is mapped through ToMadeHandType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MadeHandType GetMadeHandType(this Card[] holeCards, BoardCards board)
        {
            HandAnalyzer handAnalyzer = new HandAnalyzer(HandAnalyzer.GetHandValuesAnalyzers());

            var ah = handAnalyzer.Analyze(holeCards, board);

            return HandFilterMapper.ToMadeHandType(ah.GetRank());
        }

        /// <summary>
        /// Ranks missing from StraightDrawTypes yield NoStraightDraw, the same value that
        /// StraightDrawNoStraightDraw maps to explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StraightDrawType ToStraightDrawType(ShowdownHands showdownHand)
        {
            StraightDrawType straightDrawType;

            if (StraightDrawTypes.TryGetValue(showdownHand, out straightDrawType)) return straightDrawType;

            return StraightDrawType.NoStraightDraw;
        }

        /// <summary>
        /// Double gutshots are grouped with open-ended draws of the same card count, so a filter
        /// for open-ended draws also matches them.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, StraightDrawType> StraightDrawTypes = new Dictionary<ShowdownHands, StraightDrawType>()
        {
            {ShowdownHands.StraightDrawTwoCardBackdoor, StraightDrawType.TwoCardBackdoorStraightDraw},
            {ShowdownHands.StraightDrawOneCardGutShot, StraightDrawType.OneCardGutshotStraightDraw},
            {ShowdownHands.StraightDrawOneCardDoubleGutShot, StraightDrawType.OneCardOpenEndedStraightDraw},
            {ShowdownHands.StraightDrawOneCardOpenEnded, StraightDrawType.OneCardOpenEndedStraightDraw},
            {ShowdownHands.StraightDrawTwoCardGutShot, StraightDrawType.TwoCardGutshotStraightDraw},
            {ShowdownHands.StraightDrawTwoCardDoubleGutShot, StraightDrawType.TwoCardOpenEndedStraightDraw},
            {ShowdownHands.StraightDrawTwoCardOpenEnded, StraightDrawType.TwoCardOpenEndedStraightDraw},
            {ShowdownHands.StraightDrawNoStraightDraw, StraightDrawType.NoStraightDraw}
        };

        /// <summary>
        /// Works like GetFlushDrawType but uses the straight-draw analyzer set, again built fresh
        /// on each call and requested with false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StraightDrawType GetStraightDrawType(this IEnumerable<Card> holeCards, BoardCards board)
        {
            HandAnalyzer handAnalyzer = new HandAnalyzer(HandAnalyzer.GetStraightDrawAnalyzers(false));

            var ah = handAnalyzer.Analyze(holeCards, board);

            return HandFilterMapper.ToStraightDrawType(ah.GetRank());
        }

        /// <summary>
        /// Builds a readable description from blinds stored in cents. With a non-negative small
        /// blind and a positive big blind, the result is dollar amounts followed by the
        /// hand-history game type name and a suffix. For example, 100 and 200 cents give "$1/$2"
        /// and then the name. Id 15 is printed under the NoLimitHoldem name. Without valid blinds,
        /// the raw id is cast to the filter GameType enum and only its name is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetGameTypeDescription(DH2.Gametypes gameType)
        {
            // The TableType bit test is checked first, so id 15 with bit 4096 set gets " AT"
            // instead of " 2-7 ".
            string suffix = (gameType.TableType & 4096) == 4096 ? " AT" : gameType.PokergametypeId == 15 ? " 2-7 " : string.Empty;

            string description;

            if (gameType.Smallblindincents >= 0 && gameType.Bigblindincents > 0)
            {
                description = string.Format("${0}/${1} {2}{3}", new object[]
                {
                    (decimal) gameType.Smallblindincents / 100, (decimal) gameType.Bigblindincents / 100,
                    gameType.PokergametypeId != 15 ? (HandGameType) gameType.PokergametypeId : HandGameType.NoLimitHoldem, suffix
                });
            }
            else
            {
                description = ((GameType) gameType.PokergametypeId).ToString();
            }

            return description;
        }

        /// <summary>
        /// Labels the raw seat directly instead of going through ToPositionType. The straddle seat
        /// therefore gets "Straddler" here, while GetPositionName returns an empty string for it.
        /// Any unlisted seat reads "Unknown".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPositionLabel(DH2.EnumPosition position)
        {
            switch (position)
            {
                case DH2.EnumPosition.BTN:
                    return "BTN";
                case DH2.EnumPosition.SB:
                    return "SB";
                case DH2.EnumPosition.BB:
                    return "BB";
                case DH2.EnumPosition.CO:
                    return "CO";
                case DH2.EnumPosition.MP:
                case DH2.EnumPosition.MP1:
                case DH2.EnumPosition.MP2:
                case DH2.EnumPosition.MP3:
                    return "MP";
                case DH2.EnumPosition.EP:
                case DH2.EnumPosition.UTG:
                case DH2.EnumPosition.UTG_1:
                case DH2.EnumPosition.UTG_2:
                    return "EP";
                case DH2.EnumPosition.STRDL:
                    return "Straddler";
                default:
                    return "Unknown";
            }
        }
    }
}
