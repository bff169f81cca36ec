/*
 * Converts one stored Playerstatistic row into the report model's enum and card values, such as
 * streets, the preflop situation, positions, currency, game type, a limit label and numeric card
 * codes. Most methods read one or two fields and switch on them, and values not listed fall back
 * to a fixed default. The hole card, flop, turn and river getters all share ParseCards and
 * ParseCard, which split a card string into two-character tokens and turn each into a short code.
 * Made hands and draws come from running a new HandAnalyzer over the player's cards and the board,
 * then looking up the winning ShowdownHands rank in one of three static, read-only tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;
using HandHistories.Objects.Cards;
using SelvoLio.DH;
using Model.Enums;
using Model.HandAnalyzers;
using DbGameType = HandHistories.Objects.GameDescription.GameType;
using DbCurrency = HandHistories.Objects.GameDescription.Currency;

namespace SelvoLio.Mappers
{
    internal static class PlayerstatisticMapper
    {
        /// <summary>
        /// Translates flush-draw ranks from the hand analyzer into report values. ToFlushDrawType
        /// is the only reader, and any rank missing here becomes NoFlushDraw.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, FlushDrawType> FlushDrawTypes =
            new Dictionary<ShowdownHands, FlushDrawType>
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
        /// Checks the streets from latest to earliest and returns the first one with a count above
        /// zero. If Sawshowdown is positive, the result is Showdown even when SawRiver is 0. A
        /// player who saw no flop gets Preflop.
        /// </summary>
        public static StreetType GetLastStreet(Playerstatistic statistic)
        {
            if (statistic.Sawshowdown > 0) return StreetType.Showdown;
            if (statistic.SawRiver > 0) return StreetType.River;
            if (statistic.SawTurn > 0) return StreetType.Turn;
            if (statistic.Sawflop > 0) return StreetType.Flop;
            return StreetType.Preflop;
        }

        public static PreflopActionFacingPlayerType GetPreflopActionFacing(Playerstatistic statistic)
        {
            // None maps to FoldedToPlayerInBigBlind, not to Unopened. Several raise depths
            // collapse into one group, so ThreeBet, FourBet and FiveBet all give TwoOrMoreRaisers.
            // Any value not listed falls back to Unopened.
            switch (statistic.FacingPreflop)
            {
                case EnumFacingPreflop.None:
                    return PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind;
                case EnumFacingPreflop.Unopened:
                    return PreflopActionFacingPlayerType.Unopened;
                case EnumFacingPreflop.Limper:
                    return PreflopActionFacingPlayerType.OneLimper;
                case EnumFacingPreflop.MultipleLimpers:
                    return PreflopActionFacingPlayerType.TwoOrMoreLimpers;
                case EnumFacingPreflop.Raiser:
                    return PreflopActionFacingPlayerType.Raiser;
                case EnumFacingPreflop.RaiserAndCaller:
                case EnumFacingPreflop.MultipleCallers:
                    return PreflopActionFacingPlayerType.RaiserPlusCallers;
                case EnumFacingPreflop.ThreeBet:
                case EnumFacingPreflop.FourBet:
                case EnumFacingPreflop.FiveBet:
                    return PreflopActionFacingPlayerType.TwoOrMoreRaisers;
                default:
                    return PreflopActionFacingPlayerType.Unopened;
            }
        }

        /// <summary>
        /// Shared by every position getter below. The EP and UTG variants group as early position
        /// and the MP variants as middle position. Anything not listed becomes NoPositionType, so
        /// callers must handle that value.
        /// </summary>
        private static PositionType ToPositionType(EnumPosition position)
        {
            switch (position)
            {
                case EnumPosition.SB:
                    return PositionType.SmallBlind;
                case EnumPosition.BB:
                    return PositionType.BigBlind;
                case EnumPosition.EP:
                case EnumPosition.UTG:
                case EnumPosition.UTG_1:
                case EnumPosition.UTG_2:
                    return PositionType.EarlyPosition;
                case EnumPosition.MP:
                case EnumPosition.MP1:
                case EnumPosition.MP2:
                case EnumPosition.MP3:
                    return PositionType.MiddlePosition;
                case EnumPosition.CO:
                    return PositionType.Cutoff;
                case EnumPosition.BTN:
                    return PositionType.Button;
                default:
                    return PositionType.NoPositionType;
            }
        }

        public static PositionType GetPosition(Playerstatistic statistic)
        {
            return ToPositionType(statistic.Position);
        }

        public static string GetPositionName(Playerstatistic statistic)
        {
            // Names only the six grouped positions. NoPositionType, or any other value, gives an
            // empty string.
            switch (ToPositionType(statistic.Position))
            {
                case PositionType.EarlyPosition:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5698);
                case PositionType.MiddlePosition:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4546);
                case PositionType.Cutoff:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4538);
                case PositionType.Button:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5706);
                case PositionType.SmallBlind:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4514);
                case PositionType.BigBlind:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4506);
                default:
                    return string.Empty;
            }
        }

        public static string GetHoleCardsRange(Playerstatistic statistic)
        {
            // Formatting is left entirely to Helper.CardsAsRange, and the raw Cards text is passed
            // through unchanged.
            return Helper.CardsAsRange(statistic.Cards);
        }

        public static CurrencyType GetCurrency(Playerstatistic statistic)
        {
            // The id goes through a byte cast before it is read as the stored currency enum.
            // Values not listed drop out of the switch and are reported as USD, not None.
            // GetCurrencyPrefix instead returns an empty string for them.
            switch ((DbCurrency)(byte)statistic.CurrencyId)
            {
                case DbCurrency.NONE:
                    return CurrencyType.None;
                case DbCurrency.USD:
                    return CurrencyType.USD;
                case DbCurrency.GBP:
                    return CurrencyType.GBP;
                case DbCurrency.EURO:
                    return CurrencyType.EUR;
                case DbCurrency.CHIPS:
                    return CurrencyType.Chips;
                case DbCurrency.MIXED:
                    return CurrencyType.Mixed;
            }
            return CurrencyType.USD;
        }

        public static StreetType GetAllInStreet(Playerstatistic statistic)
        {
            StreetType allInStreet;
            // Three conditions must all hold before a street is returned. Allin must be non-empty,
            // Line must not contain the text returned for key 4488, and Allin must parse as a
            // StreetType name. If any fails, the result is NoStreetType. Enum.TryParse also
            // accepts numeric text, so a digit string in Allin can yield a street.
            if (statistic.Allin.Length > 0 && !statistic.Line.Contains(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)) && Enum.TryParse(statistic.Allin, out allInStreet))
            {
                return allInStreet;
            }
            return StreetType.NoStreetType;
        }

        public static short GetThreeBettorPosition(Playerstatistic statistic)
        {
            // Returns the numeric value of the mapped PositionType, so an unknown three-bettor
            // position gives the numeric value of NoPositionType rather than an error.
            return (short) ToPositionType(statistic.ThreeBettorPosition);
        }

        public static PositionType GetFirstRaiserPosition(Playerstatistic statistic)
        {
            return ToPositionType(statistic.FirstRaiserPosition);
        }

        /// <summary>
        /// Tokens that are not exactly two characters give -1. For a valid token, the first
        /// character is found in the rank string and the second in the suit string. The code is
        /// then suit index times the rank string's length, plus the rank index. For example, suit
        /// index 2 and rank index 5 give 2 × length + 5.
        /// </summary>
        private static short ParseCard(String card)
        {
            if (card.Length != 2)
            {
                return -1;
            }
            // IndexOf returns -1 for a character not in the string. An unknown rank therefore
            // makes the code one less than that suit's first code, and an unknown suit makes it
            // negative.
            int rankIndex = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419692).IndexOf(card[0]);
            return Convert.ToInt16(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419722).IndexOf(card[1])*lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419692).Length + rankIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IEnumerable<short> ParseCards(string cards)
        {
            // Null or empty text yields no cards. The iterator is lazy, so nothing is parsed until
            // the caller enumerates it.
            if (!string.IsNullOrEmpty(cards))
                for (int i = 0; i < cards.Length; i += 2)
                {
                    // A trailing odd character is skipped. For example, a five-character string
                    // yields two cards.
                    if (i + 2 > cards.Length) continue;
                    var card = cards.Substring(i, 2);
                    yield return ParseCard(card);
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static short GetCardAt(string cards, int index)
        {
            // Parses the whole string first so the count is known. For example, a three-card board
            // has six characters and parses to three codes, so asking for index 3 (the turn)
            // returns -1 instead of throwing.
            var parsedCards = ParseCards(cards).ToArray();
            if (parsedCards.Length > index)
            {
                return parsedCards.Skip(index).Take(1).First();
            }
            return -1;
        }

        public static short[] GetHoleCards(Playerstatistic statistic)
        {
            // Returns as many codes as there are full two-character pairs. The hole card count is
            // not checked, so Omaha hands give more than two codes.
            return ParseCards(statistic.Cards).ToArray();
        }
        public static short[] GetFlopCards(Playerstatistic statistic)
        {
            // Take(3) keeps only the flop. A board with fewer than three cards gives a shorter
            // array, and an empty board gives an empty array.
            return ParseCards(statistic.Board).Take(3).ToArray();
        }
        public static short GetTurnCard(Playerstatistic statistic)
        {
            // Index 3 is the fourth board card. The result is -1 if the board holds only the flop.
            return GetCardAt(statistic.Board, 3);
        }

        public static short GetRiverCard(Playerstatistic statistic)
        {
            // Index 4 is the fifth board card. The result is -1 until the river has been dealt.
            return GetCardAt(statistic.Board, 4);
        }

        public static GameType GetGameType(Playerstatistic statistic)
        {
            // Several stored variants share one report type. The Omaha pair variants fold into
            // their plain Pot Limit Omaha counterparts, and the Poker Fives variant becomes fixed
            // limit hold'em. Ids not listed give AllGames.
            switch ((DbGameType)(byte)statistic.PokergametypeId)
            {
                case DbGameType.NoLimitHoldem:
                    return GameType.HoldemNL;
                case DbGameType.FixedLimitHoldem:
                    return GameType.HoldemFL;
                case DbGameType.PotLimitOmaha:
                    return GameType.OmahaPL;
                case DbGameType.PotLimitHoldem:
                    return GameType.HoldemPL;
                case DbGameType.PotLimitOmahaHiLo:
                    return GameType.OmahaHiLoPL;
                case DbGameType.NoLimitHoldemCap:
                    return GameType.HoldemNLCAP;
                case DbGameType.PotLimitOmahaCap:
                    return GameType.OmahaPLCAP;
                case DbGameType.PotLimitOmahaPair:
                    return GameType.OmahaPL;
                case DbGameType.PotLimitOmahaPairHiLo:
                    return GameType.OmahaHiLoPL;
                case DbGameType.NoLimitOmaha:
                    return GameType.OmahaNL;
                case DbGameType.NoLimitOmahaHiLo:
                    return GameType.OmahaHiLoNL;
                case DbGameType.FixedLimitOmaha:
                    return GameType.OmahaFL;
                case DbGameType.FixedLimitOmahaHiLo:
                    return GameType.OmahaHiLoFL;
                case DbGameType.FixedLimitHoldemPokerFives:
                    return GameType.HoldemFL;
            }
            return GameType.AllGames;
        }

        private static string GetCurrencyPrefix(Playerstatistic statistic)
        {
            // Only USD, GBP and EURO get a prefix. Chips, mixed, none and unknown ids give an
            // empty string.
            switch ((DbCurrency)(byte)statistic.CurrencyId)
            {
                case DbCurrency.USD:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4388);
                case DbCurrency.GBP:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4394);
                case DbCurrency.EURO:
                    return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4400);
                default:
                    return string.Empty;
            }
        }

        public static string GetLimitName(Playerstatistic statistic)
        {
            // Scales the big blind to hundredths so it can be formatted as an integer. For
            // example, 0.25 gives 25 and 2 gives 200. Convert.ToInt32 rounds to the nearest
            // integer, and exact halves go to the even neighbour.
            int bigBlindInHundredths = Convert.ToInt32((statistic.BigBlind) * 100);
            string currencyPrefix = GetCurrencyPrefix(statistic);
            GameType gameType = GetGameType(statistic);
            // The format receives the arguments in this order: currency prefix, big blind in
            // hundredths, game type and table type. The game type is written by its enum name.
            return string.Format(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4456), currencyPrefix, bigBlindInHundredths, gameType, statistic.TableType);
        }

        private static FlushDrawType ToFlushDrawType(ShowdownHands rank)
        {
            // Any rank not in FlushDrawTypes becomes NoFlushDraw, so an analyzer result outside
            // the flush-draw set reads as no draw.
            FlushDrawType flushDrawType;
            if (FlushDrawTypes.TryGetValue(rank, out flushDrawType))
            {
                return flushDrawType;
            }
            return FlushDrawType.NoFlushDraw;
        }

        public static FlushDrawType GetFlushDrawType(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // A new analyzer is built on every call from the flush-draw analyzer set, with false
            // as its argument. The mapped result depends on the rank that Analyze picks for these
            // cards and this board.
            var handAnalyzer = new HandAnalyzer(HandAnalyzer.GetFlushDrawAnalyzers(false));
            var matchedAnalyzer = handAnalyzer.Analyze(playerCards, boardCards);
            return ToFlushDrawType(matchedAnalyzer.GetRank());
        }

        /// <summary>
        /// Maps made-hand ranks from the analyzer to report values, and many ranks collapse
        /// together. For example, PocketPairSecondOrWorse counts as SecondPocketPair, a middle set
        /// counts as LowSet, and royal flushes count as straight flushes. The one-card flush and
        /// the plain FlushLow, FlushHigh and FlushNut ranks share the four-flush-board values.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, MadeHandType> MadeHandTypes =
            new Dictionary<ShowdownHands, MadeHandType>
            {
                { ShowdownHands.HighCardNoOvercards, MadeHandType.NoOvercards },
                { ShowdownHands.HighCardOneOvercard, MadeHandType.OneOvercard },
                { ShowdownHands.HighCardTwoOvercards, MadeHandType.TwoOvercards },

                { ShowdownHands.PairedBoard, MadeHandType.PairedBoardNoOvercards },
                { ShowdownHands.PairedBoardNoOvercards, MadeHandType.PairedBoardNoOvercards },
                { ShowdownHands.PairedBoardOneOvercard, MadeHandType.PairedBoardOneOvercard },
                { ShowdownHands.PairedBoardTwoOvercards, MadeHandType.PairedBoardTwoOvercards },

                { ShowdownHands.PocketPairLowPair, MadeHandType.LowPocketPair },
                { ShowdownHands.PocketPairSecondPair, MadeHandType.SecondPocketPair },
                { ShowdownHands.PocketPairSecondOrWorse, MadeHandType.SecondPocketPair },
                { ShowdownHands.PocketPairOverpair, MadeHandType.OverPair },

                { ShowdownHands.TopPair, MadeHandType.TopPairWeakKicker },
                { ShowdownHands.TopPairWeakKicker, MadeHandType.TopPairWeakKicker },
                { ShowdownHands.TopPairDecentKicker, MadeHandType.TopPairGoodKicker },
                { ShowdownHands.TopPairTopKicker, MadeHandType.TopPairTopKicker },
                { ShowdownHands.SecondPair, MadeHandType.SecondPairNonAceKicker },
                { ShowdownHands.SecondPairWeakKicker, MadeHandType.SecondPairNonAceKicker },
                { ShowdownHands.SecondPairDecentKicker, MadeHandType.SecondPairNonAceKicker },
                { ShowdownHands.SecondPairTopKicker, MadeHandType.SecondPairAceKicker },
                { ShowdownHands.ThirdPair, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.ThirdPairWeakKicker, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.ThirdPairDecentKicker, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.ThirdPairTopKicker, MadeHandType.BottomPairAceKicker },
                { ShowdownHands.BottomPair, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.BottomPairWeakKicker, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.BottomPairDecentKicker, MadeHandType.BottomPairNonAceKicker },
                { ShowdownHands.BottomPairTopKicker, MadeHandType.BottomPairAceKicker },

                { ShowdownHands.OnBoardTwoPair, MadeHandType.TwoPairsOnBoard },
                { ShowdownHands.TwoPairNonTopTwoPair, MadeHandType.NonTopTwoPair },
                { ShowdownHands.TwoPairTopTwoPair, MadeHandType.TopTwoPair },
                { ShowdownHands.TwoPairPairedBoardBottomPair, MadeHandType.LowPairPlusPairedBoard },
                { ShowdownHands.TwoPairPairedBoardTopPair, MadeHandType.TopPairPlusPairedBoard },
                { ShowdownHands.TwoPairPairedBoardPocketPairSecondPair, MadeHandType.PocketPairPlusHigherPairedBoard },
                { ShowdownHands.TwoPairPairedBoardPocketPairOverpair, MadeHandType.PocketPairOverPairPlusLowerPairedBoard },

                { ShowdownHands.OnBoardThreeOfAKind, MadeHandType.TripsOnBoard },
                { ShowdownHands.ThreeOfAKindBottomSet, MadeHandType.LowSet },
                { ShowdownHands.ThreeOfAKindMiddleSet, MadeHandType.LowSet },
                { ShowdownHands.ThreeOfAKindSecondSet, MadeHandType.SecondSet },
                { ShowdownHands.ThreeOfAKindTopSet, MadeHandType.HighSet },

                { ShowdownHands.ThreeOfAKindTripsOnFlop, MadeHandType.TripsOnBoard },
                { ShowdownHands.ThreeOfAKindTripsWeakKicker, MadeHandType.LowTripsLowKicker },
                { ShowdownHands.ThreeOfAKindTripsHighKicker, MadeHandType.LowTripsHighKicker },
                { ShowdownHands.ThreeOfAKindTripsSecondSetWeakKicker, MadeHandType.SecondTripsLowKicker },
                { ShowdownHands.ThreeOfAKindTripsSecondSetHighKicker, MadeHandType.SecondTripsHighKicker },
                { ShowdownHands.ThreeOfAKindTripsTopSetWeakKicker, MadeHandType.HighTripsLowKicker },
                { ShowdownHands.ThreeOfAKindTripsTopSetHighKicker, MadeHandType.HighTripsHighKicker },

                { ShowdownHands.OnBoardStraight, MadeHandType.StraightOnBoard },
                { ShowdownHands.StraightOneCard, MadeHandType.OneCardStraight },
                { ShowdownHands.StraightOneCardLow, MadeHandType.OneCardStraight },
                { ShowdownHands.StraightOneCardBottom, MadeHandType.OneCardStraight },
                { ShowdownHands.StraightOneCardHigh, MadeHandType.OneCardStraight },
                { ShowdownHands.StraightOneCardNut, MadeHandType.OneCardNutStraight },
                { ShowdownHands.StraightTwoCard, MadeHandType.TwoCardStraight },
                { ShowdownHands.StraightTwoCardBottom, MadeHandType.TwoCardStraight },
                { ShowdownHands.StraightTwoCardNut, MadeHandType.TwoCardNutStraight },

                { ShowdownHands.FlushLow, MadeHandType.FourFlushBoardLowFlush },
                { ShowdownHands.FlushHigh, MadeHandType.FourFlushBoardHighFlush },
                { ShowdownHands.FlushNut, MadeHandType.FourFlushBoardNutFlush },
                { ShowdownHands.FlushOnBoard, MadeHandType.FlushBoardLowFlush },
                { ShowdownHands.FlushOnBoardLow, MadeHandType.FlushBoardLowFlush },
                { ShowdownHands.FlushOnBoardHigh, MadeHandType.FlushBoardHighFlush },
                { ShowdownHands.FlushOnBoardNut, MadeHandType.FlushBoardNutFlush },
                { ShowdownHands.FlushTwoCardLow, MadeHandType.ThreeFlushBoardLowFlush },
                { ShowdownHands.FlushTwoCardHigh, MadeHandType.ThreeFlushBoardHighFlush },
                { ShowdownHands.FlushTwoCardNut, MadeHandType.ThreeFlushBoardNutFlush },
                { ShowdownHands.FlushOneCardLow, MadeHandType.FourFlushBoardLowFlush },
                { ShowdownHands.FlushOneCardHigh, MadeHandType.FourFlushBoardHighFlush },
                { ShowdownHands.FlushOneCardNut, MadeHandType.FourFlushBoardNutFlush },

                { ShowdownHands.FullHouseOnBoard, MadeHandType.FullHouseOnBoard },
                { ShowdownHands.FullHousePocketPairNoTripsOnBoard, MadeHandType.FullHouseWithPocketPairNoTripsOnBoard },
                { ShowdownHands.FullHousePocketPairTripsOnBoard, MadeHandType.FullHouseWithPocketPairTripsOnBoard },
                { ShowdownHands.FullHouseOnePocketCard, MadeHandType.OneCardFullHouseTopPair },
                { ShowdownHands.FullHouseOneHoleCardNoTripsOnBoard, MadeHandType.OneCardFullHouseTopPair },
                { ShowdownHands.FullHouseTwoPocketCardsNoTripsOnBoard, MadeHandType.FullHouseWithPocketPairNoTripsOnBoard },

                { ShowdownHands.OnBoardFourOfAKind, MadeHandType.FourOfAKindOnBoard },
                { ShowdownHands.FourOfAKindNoPocketPair, MadeHandType.FourOfAKindWithoutPocketPair },
                { ShowdownHands.FourOfAKindPocketPair, MadeHandType.FourOfAKindWithPocketPair },

                { ShowdownHands.OnBoardStraightFlush, MadeHandType.StraightFlushOnBoard },
                { ShowdownHands.StraightFlushOneHoleCard, MadeHandType.OneCardStraightFlush },
                { ShowdownHands.StraightFlushTwoPocketCards, MadeHandType.TwoCardStraightFlush },
                { ShowdownHands.OnBoardRoyalFlush, MadeHandType.StraightFlushOnBoard },
                { ShowdownHands.RoyalFlushOneHoleCard, MadeHandType.OneCardStraightFlush },
                { ShowdownHands.RoyalFlushTwoPocketCards, MadeHandType.TwoCardStraightFlush }
            };

        private static MadeHandType ToMadeHandType(ShowdownHands rank)
        {
            MadeHandType madeHandType;
            if (MadeHandTypes.TryGetValue(rank, out madeHandType))
            {
                return madeHandType;
            }
            // A rank missing from the table returns NoOvercards, so it cannot be told apart from a
            // real high card with no overcards.
            return MadeHandType.NoOvercards;
        }

        public static MadeHandType GetMadeHandType(Card[] playerCards, BoardCards boardCards)
        {
            // Each call builds a new analyzer over the full set of hand-value analyzers. The rank
            // it returns is then looked up in MadeHandTypes.
            var handAnalyzer = new HandAnalyzer(HandAnalyzer.GetHandValuesAnalyzers());
            var matchedAnalyzer = handAnalyzer.Analyze(playerCards, boardCards);
            return ToMadeHandType(matchedAnalyzer.GetRank());
        }

        /// <summary>
        /// Maps straight-draw ranks to report values. Both double gutshots are counted as
        /// open-ended draws of the same card count. For example, StraightDrawOneCardDoubleGutShot
        /// gives OneCardOpenEndedStraightDraw.
        /// </summary>
        private static readonly Dictionary<ShowdownHands, StraightDrawType> StraightDrawTypes = new Dictionary
            <ShowdownHands, StraightDrawType>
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

        private static StraightDrawType ToStraightDrawType(ShowdownHands rank)
        {
            StraightDrawType straightDrawType;
            if (StraightDrawTypes.TryGetValue(rank, out straightDrawType))
            {
                return straightDrawType;
            }
            // A rank missing from StraightDrawTypes gives the same NoStraightDraw value as the
            // explicit no-draw rank.
            return StraightDrawType.NoStraightDraw;
        }

        public static StraightDrawType GetStraightDrawType(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // Works the same way as GetFlushDrawType, but builds the analyzer from the
            // straight-draw analyzer set, again with false as its argument.
            var handAnalyzer = new HandAnalyzer(HandAnalyzer.GetStraightDrawAnalyzers(false));
            var matchedAnalyzer = handAnalyzer.Analyze(playerCards, boardCards);
            return ToStraightDrawType(matchedAnalyzer.GetRank());
        }
    }
}
