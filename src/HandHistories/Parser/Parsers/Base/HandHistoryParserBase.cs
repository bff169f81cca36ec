using System;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.Base
{
    /// <summary>
    /// Base of the line-based site parsers: cuts the text into hands and lines and drives the
    /// parse, asking each step of the site's parser in turn. Each family of parsers overrides the
    /// steps under its own names; a step nobody overrides hands on to the next name of the same
    /// step, and at the end of the chain gives an empty result.
    /// </summary>
    internal abstract class HandHistoryParserBase : IHandHistoryParser, IHandHistorySummaryParser
    {
        public abstract EnumPokerSites SiteName { get; }

        public virtual bool IsCashGameSupported() { return SupportsCashGames(); }
        public virtual bool IsTournamentSupported() { return SupportsTournaments(); }
        public virtual bool IsSplitPotSupported() { return false; }
        public virtual bool SupportsCashGames() { return true; }
        public virtual bool SupportsTournaments() { return true; }
        public virtual bool SupportsRake() { return true; }
        public virtual bool SupportsUncalledBets() { return false; }
        public virtual bool SupportsHoleCards() { return SupportsHoleCardParsing(); }
        public virtual bool SupportsHoleCardParsing() { return true; }
        public virtual bool SupportsHandSplitting() { return true; }
        public virtual bool SupportsMultiHand() { return SupportsMultipleHands(); }
        public virtual bool SupportsMultipleHands() { return SupportsHandSplitting(); }
        public virtual bool SupportsMultipleTables() { return true; }
        public virtual bool SupportsReplayHands() { return false; }
        public virtual bool SupportsSummaryParsing() { return true; }
        public virtual bool HasSeatNumbers() { return true; }
        public virtual bool IsRealMoneyOnly() { return false; }
        public virtual bool UsesDecimalChips() { return false; }

        /// <summary>The hands of a file, separated by blank lines, after the text before the first hand is dropped.</summary>
        public virtual IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            return ParserUtils.SplitUpMultipleHands(RemoveTextBeforeFirstHand(rawHandHistories));
        }

        public virtual IEnumerable<string[]> SplitIntoHandBlocks(string rawHandHistories)
        {
            return SplitUpMultipleHands(rawHandHistories).Select(SplitIntoLines);
        }

        /// <summary>Drops what stands before the first hand; the base keeps the whole text.</summary>
        protected virtual string RemoveTextBeforeFirstHand(string rawHandHistories)
        {
            return rawHandHistories;
        }

        protected virtual string[] SplitIntoLines(string handText)
        {
            return SplitIntoTrimmedLines(handText);
        }

        /// <summary>The non-blank lines of a text, trimmed.</summary>
        protected string[] SplitIntoTrimmedLines(string handText)
        {
            return (handText ?? string.Empty).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
        }

        public GameType ParseGameType(string handText)
        {
            return ParseGameType(SplitIntoLines(handText));
        }

        /// <summary>
        /// Parses one hand: first its header (ParseHandText), then, unless the text is a tournament
        /// summary, its body. A failure is rethrown when asked; otherwise the hand comes back empty,
        /// carrying the exception.
        /// </summary>
        public virtual HandHistory ParseFullHandHistory(string handText, string fileName = null, bool rethrowExceptions = false, bool quickParse = false)
        {
            try
            {
                HandHistory handHistory = ParseHandText(handText);
                string[] handLines = SplitIntoLines(RemoveTextBeforeFirstHand(handText));
                if (!IsTournamentSummary(handLines))
                    ParseHandBody(handLines, handHistory, handText);
                return handHistory;
            }
            catch (Exception ex)
            {
                if (rethrowExceptions)
                    throw;
                return new HandHistory { FullHandHistoryText = handText, Exception = ex };
            }
        }

        protected virtual HandHistory ParseHandText(string handText)
        {
            return ParseSingleHand(handText);
        }

        /// <summary>
        /// The header of one hand: id, table, date, game and dealer; the sites' parsers keep this
        /// hand and read it while its body is parsed. A tournament summary is parsed whole here.
        /// </summary>
        protected virtual HandHistory ParseSingleHand(string handText)
        {
            string[] handLines = SplitIntoLines(RemoveTextBeforeFirstHand(handText));
            HandHistory handHistory = SetHandText(handText);

            if (IsTournamentSummary(handLines))
            {
                return handLines.Length > 0 && handLines[0].StartsWith("{", StringComparison.Ordinal)
                    ? ParseJsonHand(handLines, handHistory)
                    : ParseTournamentHand(handLines, handHistory);
            }

            bool isCancelled;
            if (!IsValidOrCanceledHand(handLines, out isCancelled))
                throw new InvalidHandException(handText, "The text is not a valid hand of " + SiteName + ".");
            handHistory.Cancelled = isCancelled;

            handHistory.HandId = ParseHandId(handLines);
            handHistory.TableName = ParseTableName(handLines);
            handHistory.DateOfHandUtc = ParseDateUtc(handLines);
            handHistory.GameDescription = ParseGameDescriptor(handLines);
            handHistory.DealerButtonPosition = ParseDealerPosition(handLines);
            return handHistory;
        }

        /// <summary>The body of one hand: players, actions, board, hero, totals, then the site's post-processing.</summary>
        private void ParseHandBody(string[] handLines, HandHistory handHistory, string handText)
        {
            handHistory.Players = ParsePlayers(handLines);
            handHistory.NumPlayersSeated = handHistory.Players.Count;
            handHistory.HandActions = ParseHandActions(handLines, handHistory.GameDescription.GameType);
            handHistory.CommunityCards = ParseCommunityCards(handLines);
            handHistory.CommunityCardsMultipleRun = ParseRunItBoards(handLines, handHistory.CommunityCards);

            handHistory.HeroName = ParseHeroName(handLines, handHistory.Players);
            if (SupportsHoleCards())
            {
                string heroName = ParseHoleCards(handLines, handHistory.Players);
                if (handHistory.HeroName == null)
                    handHistory.HeroName = heroName;
            }
            if (handHistory.HeroName != null)
                handHistory.Hero = handHistory.Players[handHistory.HeroName];

            ParseTotals(handLines, handHistory, handHistory.HeroName);
            if (SupportsUncalledBets())
                ApplyUncalledBets(handLines, handHistory);
            if (SupportsRake())
                ApplyRake(handLines, handHistory, handHistory.HeroName);
            FillDealerPosition(handLines, handHistory, handText);
            AssignDealerSeat(handLines, handHistory, handText);
            AssignSeatType(handHistory);
            UpdateSeatType(handHistory);
            PostProcessSummary(handLines, handHistory, handText);
            PostProcessHand(handLines, handHistory);
            PostProcessHand(handLines, handHistory, handHistory.HeroName);
        }

        protected virtual HandHistory SetHandText(string handText)
        {
            return new HandHistory { FullHandHistoryText = handText.Replace("\r", string.Empty).Trim() };
        }

        /// <summary>True when the text is a tournament summary rather than a played hand.</summary>
        protected virtual bool IsTournamentSummary(string[] handLines)
        {
            return false;
        }

        protected virtual HandHistory ParseTournamentHand(string[] handLines, HandHistory handHistory)
        {
            return handHistory;
        }

        protected virtual HandHistory ParseJsonHand(string[] handLines, HandHistory handHistory)
        {
            return handHistory;
        }

        public virtual bool IsValidHand(string[] handLines)
        {
            return handLines.Length > 0;
        }

        public virtual bool IsValidOrCanceledHand(string[] handLines, out bool isCancelled)
        {
            isCancelled = false;
            return IsValidHand(handLines);
        }

        protected virtual string ParseHandId(string[] handLines) { return string.Empty; }
        protected virtual string ParseTableName(string[] handLines) { return string.Empty; }
        protected virtual DateTime ParseDateUtc(string[] handLines) { return DateTime.MinValue; }
        protected virtual int ParseDealerPosition(string[] handLines) { return 0; }

        /// <summary>The game: format, type, limit, table, seats and, for tournaments, the tournament.</summary>
        protected virtual GameDescriptor ParseGameDescriptor(string[] handLines)
        {
            PokerFormat pokerFormat = ParsePokerFormat(handLines);
            TournamentDescriptor tournament = pokerFormat == PokerFormat.Tournament ? ParseTournamentDescriptor(handLines) : null;
            return new GameDescriptor(pokerFormat, SiteName, ParseGameType(handLines), ParseLimit(handLines),
                ParseTableType(handLines), ParseSeatType(handLines), tournament);
        }

        protected virtual PokerFormat ParsePokerFormat(string[] handLines) { return ParseFormat(handLines); }
        protected virtual PokerFormat ParseFormat(string[] handLines) { return PokerFormat.CashGame; }
        protected virtual GameType ParseGameType(string[] handLines) { return GameType.Unknown; }
        protected virtual Limit ParseLimit(string[] handLines) { return Limit.FromSmallBlindBigBlind(0m, 0m, Currency.USD); }
        protected virtual TableType ParseTableType(string[] handLines) { return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular); }
        protected virtual SeatType ParseSeatType(string[] handLines) { return SeatType.AllSeatType(); }

        protected virtual TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
        {
            return new TournamentDescriptor { BuyIn = ParseBuyin(handLines) };
        }

        protected virtual Buyin ParseBuyin(string[] handLines) { return Buyin.AllBuyin(); }
        protected virtual string ParseTournamentPremiumAmount(string line) { return string.Empty; }
        protected virtual PlayerList ParsePlayers(string[] handLines) { return new PlayerList(); }

        protected virtual List<HandAction> ParseHandActions(string[] handLines, GameType gameType = GameType.Unknown) { return ParseActions(handLines, gameType); }
        protected virtual List<HandAction> ParseActions(string[] handLines, GameType gameType = GameType.Unknown) { return ReadHandActions(handLines, gameType); }
        protected virtual List<HandAction> ReadHandActions(string[] handLines, GameType gameType = GameType.Unknown) { return new List<HandAction>(); }

        protected virtual BoardCards ParseCommunityCards(string[] handLines) { return BoardCards.ForPreflop(); }
        protected virtual BoardCards[] ParseRunItBoards(string[] handLines, BoardCards preFlopBoardCards) { return ParseAdditionalBoards(handLines, preFlopBoardCards); }
        protected virtual BoardCards[] ParseAdditionalBoards(string[] handLines, BoardCards board) { return ParseSplitBoards(handLines, board); }
        protected virtual BoardCards[] ParseSplitBoards(string[] handLines, BoardCards board) { return ParseBoardCards(handLines, board); }
        protected virtual BoardCards[] ParseBoardCards(string[] handLines, BoardCards boardCards) { return null; }

        protected virtual string ParseHeroName(string[] handLines, PlayerList players) { return GetHeroName(handLines, players); }
        protected virtual string GetHeroName(string[] handLines, PlayerList players) { return FindHeroName(handLines, players); }
        protected virtual string FindHeroName(string[] handLines, PlayerList players) { return null; }

        /// <summary>Sets the hole cards the text shows; gives the hero's name when the text tells it.</summary>
        protected virtual string ParseHoleCards(string[] handLines, PlayerList playerList) { return null; }

        protected virtual void ParseTotals(string[] handLines, HandHistorySummary handHistorySummary, string heroName) { }

        protected virtual void ApplyUncalledBets(string[] handLines, HandHistory handHistory)
        {
            HandHistoryUtils.CalculateUncalledBets(handHistory);
        }

        protected virtual void ApplyRake(string[] handLines, HandHistorySummary handHistory, string heroName) { }
        protected virtual void FillDealerPosition(string[] handLines, HandHistorySummary summary, string handText) { }
        protected virtual void AssignDealerSeat(string[] handLines, HandHistorySummary summary, string handText) { }
        protected virtual void AssignSeatType(HandHistory handHistory) { }
        protected virtual void UpdateSeatType(HandHistory handHistory) { }
        protected virtual void PostProcessSummary(string[] handLines, HandHistorySummary summary, string handText) { }
        protected virtual void PostProcessHand(string[] handLines, HandHistory handHistory) { }
        protected virtual void PostProcessHand(string[] handLines, HandHistorySummary handSummary, string heroName) { }
    }
}
