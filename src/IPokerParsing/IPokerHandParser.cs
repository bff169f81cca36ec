/*
 * Turns one XML hand record into a HandHistory. The text is parsed as XML, re-serialized and split
 * into trimmed lines, and each line is routed by the name of the element it opens. Player lines
 * fill a HandParseContext with stacks and per-player bet totals. Action lines are buffered and
 * replayed in action-number order through ParseAction whenever a new round starts, and once more
 * at the end. After the loop, uncalled-bet, show and win actions are added; seat type, tournament
 * details and blinds are derived; and players without preflop actions are dropped. Any exception
 * is either rethrown or logged and stored on the returned HandHistory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using IPokerEntities = LeakBuster.Entities;
using TournamentsTags = LeakBuster.Common.Entities.TournamentsTags;
using Lookup = Resources.Lookup;

namespace IPokerParsing
{
    /// <summary>
    /// Implements both parser interfaces, but only the full-hand path works; the summary and
    /// per-field members near the end throw NotSupportedException. Most steps are virtual, so a
    /// subclass can replace them, and SiteName and the empty OnHandParsed can be overridden.
    /// </summary>
    internal class IPokerHandParser : IHandHistoryParser, IHandHistorySummaryParser
    {
        #region Regex

        /// <summary>
        /// SplitUpMultipleHands uses this when the start marker appears more than once, and yields
        /// each match as one hand. Singleline lets '.' cross line breaks, so one match can span a
        /// whole multi-line record.
        /// </summary>
        protected static readonly Regex HandStartRegex = new Regex(
            Lookup.vfhMRO3Vr2(21110)
            ,
            RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline
            );

        /// <summary>
        /// Used only when the start marker appears exactly once. Each match is wrapped with the
        /// shared header and a closing string, which rebuilds a standalone record.
        /// </summary>
        protected static readonly Regex HandSegmentRegex = new Regex(
            Lookup.vfhMRO3Vr2(21152)
            ,
            RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline
            );

        /// <summary>
        /// Used instead of HandStartRegex when the start marker does not occur in the input at all.
        /// </summary>
        protected static readonly Regex FallbackHandStartRegex = new Regex(
            Lookup.vfhMRO3Vr2(23246)
            ,
            RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline
            );
        #endregion Regex

        #region Utilities methods
        /// <summary>
        /// Running state for a single hand, shared by ParsePlayer, ParseAction, ParseBoardCards,
        /// ReturnUncalledBet and AddShowAndWinActions. ParseFullHandHistory makes a fresh instance
        /// per call, so nothing carries over between hands. Every per-player dictionary is keyed by
        /// the exact player name read from the player lines.
        /// </summary>
        protected class HandParseContext
        {
            /// <summary>
            /// Chips added by counted actions since the last reset. ParseFullHandHistory zeroes it
            /// when a round numbered above 1 starts, so ParseAction's test for zero asks whether
            /// anyone has put chips in on the current street.
            /// </summary>
            private decimal totalPot;
            /// <summary>
            /// The largest and second-largest cumulative totals, each stored as a (player, amount)
            /// pair. ReturnUncalledBet hands back the gap between them. Both start as default pairs
            /// with a null name and a zero amount.
            /// </summary>
            private KeyValuePair<string, decimal> largestBet;
            private KeyValuePair<string, decimal> secondLargestBet;
            public decimal GetTotalPot() => totalPot;
            public void SetTotalPot(decimal value) { totalPot = value; }
            public KeyValuePair<string, decimal> GetLargestBet() => largestBet;
            public void SetLargestBet(KeyValuePair<string, decimal> value) { largestBet = value; }
            public KeyValuePair<string, decimal> GetSecondLargestBet() => secondLargestBet;
            public void SetSecondLargestBet(KeyValuePair<string, decimal> value) { secondLargestBet = value; }
            /// <summary>
            /// Chips each player put in on the current street. They are zeroed at each new round
            /// above 1 and used to turn raise-to amounts into increments.
            /// </summary>
            private Dictionary<string, decimal> streetBets;
            /// <summary>
            /// Chips each player put in across the whole hand, leaving out antes and any dead-blind
            /// excess. All-ins are classified by comparing against these totals. The keys also mark
            /// which players were seated, and the hero lookup relies on that.
            /// </summary>
            private Dictionary<string, decimal> totalBets;
            /// <summary>
            /// Starting stack minus everything taken from it, antes included. An action that brings
            /// it to exactly zero is marked all-in.
            /// </summary>
            private Dictionary<string, decimal> remainingStacks;
            /// <summary>
            /// Set by the first small blind and the first big blind of the hand. Any later blind of
            /// the same kind is recorded as POSTS.
            /// </summary>
            private bool smallBlindPosted;
            private bool bigBlindPosted;
            /// <summary>
            /// Highest action number seen so far. Actions added after parsing are numbered above
            /// it, so they never reuse a parsed number.
            /// </summary>
            private int actionCount;
            public Dictionary<string, decimal> GetStreetBets() => streetBets;
            public void SetStreetBets(Dictionary<string, decimal> value) { streetBets = value; }
            public Dictionary<string, decimal> GetTotalBets() => totalBets;
            public void SetTotalBets(Dictionary<string, decimal> value) { totalBets = value; }
            public Dictionary<string, decimal> GetRemainingStacks() => remainingStacks;
            public void SetRemainingStacks(Dictionary<string, decimal> value) { remainingStacks = value; }
            public bool GetSmallBlindPosted() => smallBlindPosted;
            public void SetSmallBlindPosted(bool value) { smallBlindPosted = value; }
            public bool GetBigBlindPosted() => bigBlindPosted;
            public void SetBigBlindPosted(bool value) { bigBlindPosted = value; }
            public int GetActionCount() => actionCount;
            public void SetActionCount(int value) { actionCount = value; }
            /// <summary>
            /// Extra boards per street. ParseBoardCards fills them only when a street is dealt
            /// again, and ParseFullHandHistory builds the multi-run boards from them.
            /// </summary>
            private Dictionary<Street, List<BoardCards>> boardCardsByStreet;
            public Dictionary<Street, List<BoardCards>> GetBoardCardsByStreet() => boardCardsByStreet;
            public void SetBoardCardsByStreet(Dictionary<Street, List<BoardCards>> value) { boardCardsByStreet = value; }

            public HandParseContext()
            {
                streetBets = new Dictionary<string, decimal> { };
                totalBets = new Dictionary<string, decimal> { };
                remainingStacks = new Dictionary<string, decimal> { };
                // Starts at 1, so an added action gets at least number 2 even when no action line
                // was read.
                actionCount = 1;
                boardCardsByStreet = new Dictionary<Street, List<BoardCards>>();
            }
        }
        #endregion Utilities methods

        /// <summary>
        ///     To override and return proper site name
        /// </summary>
        public virtual IPokerEntities.EnumPokerSites SiteName => IPokerEntities.EnumPokerSites.IPoker;

        /// <summary>
        /// Every hand text is accepted at this stage. Malformed input shows up later as an
        /// exception inside ParseFullHandHistory.
        /// </summary>
        public bool CanParseHands() => true;
        /// <summary>
        /// A subclass can return false to turn off the tournament-name branch of
        /// GetTournamentSpeed.
        /// </summary>
        public virtual bool IsSpeedDetectionEnabled() => true;
        public string GetTournamentIdFromFileName(string fileName) => string.Empty;
        public bool IsValidHand(string handText) => true;

        /// <summary>
        /// Never reports a hand as cancelled and never rejects one.
        /// </summary>
        public bool IsValidOrCanceledHand(string handText, out bool isCancelled)
        {
            isCancelled = false;

            return true;
        }

        #region Hand Parsers
        /// <summary>
        /// rawHandHistories must be a single well-formed XML document. If it is not,
        /// XDocument.Parse throws and the catch block below handles the exception like any other
        /// parse failure.
        /// </summary>
        public virtual HandHistory ParseFullHandHistory(string rawHandHistories, string heroName = null, bool rethrowExceptions = false, bool ignoreExceptions = false)
        {
            // The raw text is stored before parsing, so a result returned from the catch block
            // still carries the input it failed on.
            var handHistory = new HandHistory
            {
                FullHandHistoryText = rawHandHistories
            };
            handHistory.GameDescription.Site = SiteName;

            try
            {
                // ToString re-serializes the document with indentation, which puts each element on
                // its own line. The line-by-line routing below depends on that, whatever the
                // layout of the input.
                var document = XDocument.Parse(rawHandHistories);
                var handLines = SplitLines(document.ToString());
                var parseCache = new HandParseContext();
                Version parserVersion = null;
                bool? doubleBounty = null;
                // Both currencies stay Currency.All until their elements are read. Later code
                // treats Currency.All as "not set" and falls back to another currency.
                var heroCurrency = Currency.All;
                var tournamentCurrency = Currency.All;
                // Set once the hand-id element is read. Before that, a date element fills the
                // tournament start; after it, the hand date.
                var gameStarted = false;
                var currentStreet = Street.Preflop;
                string handMasterTournamentId = string.Empty;
                string heroPlayerName = string.Empty;
                var tournamentRegistry = new TournamentDescriptor();
                // Action lines are held as (action number, line) pairs until the round ends, so
                // they can be replayed sorted by number rather than in document order.
                var actionLines = new List<Tuple<int, string>>();

                for (int i = 0; i < handLines.Length; i++)
                {
                    var handLine = handLines[i];
                    // Closing tags and lines with no opening tag give an empty name and are
                    // skipped.
                    var xmlTag = GetXmlElementName(handLine);

                    if (!string.IsNullOrEmpty(xmlTag))
                    {
                        // The name is lowercased before comparison, so element names match
                        // whatever their case.
                        var tag = xmlTag.ToLower();

                        if (tag == Lookup.vfhMRO3Vr2(20202))
                        {
                            handMasterTournamentId = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21460), Lookup.vfhMRO3Vr2(2788), false, false, StringComparison.OrdinalIgnoreCase);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21182))
                        {
                            // A client version with major 20 or more later forces doubleBounty to
                            // true.
                            parserVersion = ParseClientVersion(handLine);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21214))
                        {
                            doubleBounty = ParseBooleanFlag(handLine);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(1054))
                        {
                            // SetLimit receives heroCurrency as it stands now. A currency element
                            // that appears later in the document therefore does not reach a limit
                            // that has no currency symbol.
                            SetGameType(handLine, handHistory);
                            SetLimit(handLine, handHistory, heroCurrency);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(19520))
                        {
                            string gameId = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21492), Lookup.vfhMRO3Vr2(21518), false, false, StringComparison.OrdinalIgnoreCase);
                            // An empty value skips the line instead of failing the hand.
                            if (string.IsNullOrEmpty(gameId)) continue;
                            if (gameStarted)
                            {
                                handHistory.DateOfHandUtc = ParseHandDate(gameId);
                            }
                            else
                            {
                                tournamentRegistry.StartDate = ParseHandDate(gameId);
                            }
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(12226))
                        {
                            // Used only by elements read after this one, and at the end for the
                            // cash-game currency fallback.
                            var heroCurrencyLabel = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21546), Lookup.vfhMRO3Vr2(21570), false, false, StringComparison.OrdinalIgnoreCase);
                            heroCurrency = ParseCurrency(heroCurrencyLabel);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21258))
                        {
                            // Kept until all lines are read, then matched against the seated
                            // players.
                            heroPlayerName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(20436), Lookup.vfhMRO3Vr2(21596), false, false, StringComparison.OrdinalIgnoreCase);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21278))
                        {
                            string maxSeatsValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21622), Lookup.vfhMRO3Vr2(21650), false, false, StringComparison.OrdinalIgnoreCase);
                            int maxSeats;
                            // Only values 1 through 10 are accepted. Anything else leaves the seat
                            // type unknown, and DetermineSeatType works it out at the end.
                            if (!string.IsNullOrEmpty(maxSeatsValue) && int.TryParse(maxSeatsValue, out maxSeats) && maxSeats > 0 && maxSeats < 11)
                            {
                                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(maxSeats, false);
                            }
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(1350))
                        {
                            // TableName feeds the tournament speed and the in-game id later on.
                            handHistory.TableName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21680), Lookup.vfhMRO3Vr2(21706), false, false, System.StringComparison.OrdinalIgnoreCase);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(20220))
                        {
                            gameStarted = true;
                            string tournamentTypeId = handLine.TakeBetween(Lookup.vfhMRO3Vr2(19542), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
                            // A hand without an id is rejected with HandIdException.
                            if (string.IsNullOrEmpty(tournamentTypeId)) throw new HandIdException(handLine, Lookup.vfhMRO3Vr2(21734));
                            handHistory.HandId = tournamentTypeId;
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(11126))
                        {
                            ParsePlayer(handLine, handHistory, parseCache);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(20232))
                        {
                            // The previous round's buffered actions are replayed before
                            // currentStreet moves on, so they are recorded on the street they
                            // belong to. Because ParsePlayer registers each player as soon as the
                            // line is read, buffered actions still find the stack of a player
                            // whose line came after them, as long as it precedes the flush.
                            if (actionLines.Count > 0)
                            {
                                actionLines.OrderBy(action => action.Item1).ForEach(action => ParseAction(action.Item1, action.Item2, handHistory, currentStreet, parseCache));
                                actionLines.Clear();
                            }

                            var actionNumber = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21772), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
                            int streetNumber;
                            if (!int.TryParse(actionNumber, out streetNumber))
                            {
                                throw new InvalidHandException(handLine, Lookup.vfhMRO3Vr2(21786));
                            }
                            // A round number of 0 is treated as 1, so both map to the same street.
                            // Otherwise the number is cast straight to Street, so round n becomes
                            // Street value n.
                            currentStreet = (Street)(byte)(streetNumber != 0 ? streetNumber : 1);

                            // From round 2 on, street bets and the pot counter start again at
                            // zero. Rounds 0 and 1 keep running totals, so posted blinds still
                            // count as preflop street bets.
                            if (streetNumber > 1)
                            {
                                // The keys are copied to an array first, so the loop can overwrite
                                // values without enumerating the dictionary it is writing to.
                                parseCache.GetStreetBets().Keys.ToArray().ForEach(x => parseCache.GetStreetBets()[x] = 0);
                                parseCache.SetTotalPot(decimal.Zero);
                            }
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(20246))
                        {
                            string actionNumberValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21772), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
                            int actionNumber;
                            if (string.IsNullOrEmpty(actionNumberValue) || !int.TryParse(actionNumberValue, out actionNumber))
                            {
                                throw new HandActionException(handLine, Lookup.vfhMRO3Vr2(21830));
                            }
                            // The line is only buffered here. ParseAction runs at the next round
                            // element or after the loop.
                            actionLines.Add(Tuple.Create(actionNumber, handLine));
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21302))
                        {
                            // Board cards take currentStreet as it is, which is the street of the
                            // round that contains them.
                            ParseBoardCards(handLine, handHistory, currentStreet, parseCache);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21316))
                        {
                            tournamentRegistry.TournamentId = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21876), Lookup.vfhMRO3Vr2(21912), false, false, StringComparison.OrdinalIgnoreCase);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(20460))
                        {
                            tournamentRegistry.TournamentName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21950), Lookup.vfhMRO3Vr2(21986), false, false, StringComparison.OrdinalIgnoreCase);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21348))
                        {
                            var tournamentPrizeText = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22024), Lookup.vfhMRO3Vr2(22052), false, false, StringComparison.OrdinalIgnoreCase);
                            decimal prizeAmount;
                            // An unparsable prize, mode or finish position skips the line and
                            // keeps the previous value.
                            if (!ParserUtils.TryParseMoney(tournamentPrizeText, out prizeAmount))
                            {
                                continue;
                            }
                            tournamentRegistry.TotalPrize = prizeAmount;
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21372))
                        {
                            string modeValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22082), Lookup.vfhMRO3Vr2(22120), false, false, System.StringComparison.OrdinalIgnoreCase);
                            TournamentsTags mode;
                            // Enum.TryParse is called without ignoreCase, so the mode text must
                            // match the member name's case.
                            if (!Enum.TryParse(modeValue, out mode))
                            {
                                continue;
                            }
                            tournamentRegistry.TournamentsTags = mode;
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21406))
                        {
                            string positionValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22160), Lookup.vfhMRO3Vr2(22178), false, false, System.StringComparison.OrdinalIgnoreCase);
                            int finalPosition;
                            if (!int.TryParse(positionValue, out finalPosition))
                            {
                                continue;
                            }
                            tournamentRegistry.FinishPosition = finalPosition;
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(2366))
                        {
                            // Passes in the tournament name and currency known so far. Elements
                            // that appear later cannot affect this buy-in.
                            ParseBuyIn(handLine, tournamentRegistry, tournamentCurrency);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(21420))
                        {
                            string tournamentCurrencyValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22198), Lookup.vfhMRO3Vr2(22242), false, false, System.StringComparison.OrdinalIgnoreCase);
                            tournamentCurrency = ParseCurrency(tournamentCurrencyValue);
                        }
                        else if (tag == Lookup.vfhMRO3Vr2(740))
                        {
                            // Unparsable winnings are skipped without an error.
                            decimal winningsAmount;
                            if (ParserUtils.TryParseMoney(handLine.TakeBetween(Lookup.vfhMRO3Vr2(22288), Lookup.vfhMRO3Vr2(22302), false, false, System.StringComparison.OrdinalIgnoreCase), out winningsAmount))
                            {
                                tournamentRegistry.Winning = winningsAmount;
                            }
                        }
                    }
                }

                // Replays the last round's actions, because no later round element flushes them.
                if (actionLines.Count > 0)
                {
                    actionLines.OrderBy(action => action.Item1).ForEach(action => ParseAction(action.Item1, action.Item2, handHistory, currentStreet, parseCache));
                    actionLines.Clear();
                }

                if (handHistory.GameDescription.PokerFormat == PokerFormat.Unknown)
                {
                    // When no format was set explicitly, a non-empty tournament name marks a
                    // tournament and anything else a cash game.
                    handHistory.GameDescription.PokerFormat = !string.IsNullOrEmpty(tournamentRegistry.TournamentName) ? PokerFormat.Tournament : PokerFormat.CashGame;
                }

                // The table type is always set to Regular here, so RemovePlayersWithoutActions
                // does its full scan unless a subclass changes the type.
                handHistory.GameDescription.TableType = TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
                // A null version means the element was missing or unparsable. In that case
                // doubleBounty keeps whatever the flag element gave, which may be null.
                if (parserVersion != null && parserVersion.Major >= 20)
                {
                    doubleBounty = true;
                }
                // The list is sorted before ReturnUncalledBet inserts its action by list position,
                // and before show and win actions are appended with numbers above every parsed
                // action.
                handHistory.HandActions = handHistory.HandActions.OrderBy(z => z.ActionNumber).ToList();
                // The uncalled bet adjusts Bet and possibly Win, and adds its action, before the
                // shows and wins are appended and before the utility totals run over the finished
                // action list.
                ReturnUncalledBet(handHistory, doubleBounty, parseCache);
                AddShowAndWinActions(handHistory, parseCache);
                HandHistoryUtils.CalculateTotalPot(handHistory);
                HandHistoryUtils.CalculateRake(handHistory);

                // Must run before ApplyTournamentDetails, because GetTournamentSpeed divides by
                // SeatType.MaxPlayers.
                if (handHistory.GameDescription.SeatType.IsUnknown)
                {
                    DetermineSeatType(handHistory, tournamentRegistry);
                }

                // Counted before RemovePlayersWithoutActions, so the count includes players who
                // are removed afterwards.
                handHistory.NumPlayersSeated = handHistory.Players.Count;

                if (handHistory.GameDescription.PokerFormat == PokerFormat.Tournament)
                {
                    ApplyTournamentDetails(handHistory, tournamentRegistry, tournamentCurrency, heroCurrency);
                    if (string.IsNullOrEmpty(tournamentRegistry.TournamentId))
                    {
                        // Uses the id read from the earlier element only when no tournament id
                        // element was found.
                        tournamentRegistry.TournamentId = handMasterTournamentId;
                    }
                }
                else
                {
                    if (handHistory.GameDescription.Limit.Currency == Currency.All)
                    {
                        // A cash-game limit with no currency symbol takes the hero currency, or
                        // USD if that is also unknown.
                        handHistory.GameDescription.Limit.Currency = heroCurrency != Currency.All ? heroCurrency : Currency.USD;
                    }
                }

                // Runs after every blind action has had its chance to set the limit.
                FillMissingBlinds(handHistory);

                // The hero is attached only when the name matches a player registered by
                // ParsePlayer.
                if (!string.IsNullOrEmpty(heroPlayerName) &&
                    parseCache.GetTotalBets().ContainsKey(heroPlayerName))
                {
                    handHistory.Hero = handHistory.Players[heroPlayerName];
                }

                // BoardCardsByStreet holds only boards dealt again for a street already on the
                // board. The number of runs is the shortest list length, and run i joins the i-th
                // extra board of every street. For example, one extra turn and one extra river
                // give one run; two extra turns but only one extra river still give one run.
                if (parseCache.GetBoardCardsByStreet().Count > 0)
                {
                    var multiCardRuns = parseCache.GetBoardCardsByStreet().Values.Min(z => z.Count);
                    var communityCardsMultipleRun = new List<BoardCards>();
                    for (int runIndex = 0; runIndex < multiCardRuns; runIndex++)
                    {
                        // SelectMany flattens the i-th board of each street into one card array,
                        // following the dictionary's street order.
                        var card = BoardCards.FromCards(parseCache.GetBoardCardsByStreet().Values.SelectMany(x => x[runIndex]).ToArray());
                        communityCardsMultipleRun.Add(card);
                    }
                    handHistory.CommunityCardsMultipleRun = communityCardsMultipleRun.ToArray();
                }

                // Hook for subclasses. It is called after every derived field is set and before
                // players without preflop actions are removed.
                OnHandParsed(handHistory);
                RemovePlayersWithoutActions(handHistory);

                return handHistory;
            }
            catch (Exception ex)
            {
                // With rethrowExceptions, the original exception escapes. Otherwise it is logged
                // and attached to the partly filled HandHistory, which is returned, so callers
                // must check Exception.
                if (rethrowExceptions)
                {
                    throw;
                }

                var parseException = ex as HandParseException;
                if (parseException != null)
                {
                    // A parse exception first logs its own message together with the line that
                    // caused it. The general entry with the full input and stack trace follows.
                    LBLogExtensions.Warn(LogProvider.Log, this, parseException.Message + Lookup.vfhMRO3Vr2(4418) + parseException.HandText);
                }
                LBLogExtensions.Warn(LogProvider.Log, this, string.Format(Lookup.vfhMRO3Vr2(14558), rawHandHistories, ex.Message, ex.StackTrace));
                handHistory.Exception = ex;
                return handHistory;
            }
        }

        /// <summary>
        /// Adds a SHOW on Showdown for each player holding hole cards and a WINS for each positive
        /// Win, numbered after the current ActionCount. All shows come before all wins. It runs
        /// after ReturnUncalledBet, so Win already includes any deduction made there.
        /// </summary>
        protected virtual void AddShowAndWinActions(HandHistory handHistory, HandParseContext parseCache)
        {
            var showActions = new List<HandAction> { };
            var winningActions = new List<WinningsAction> { };

            foreach (var player in handHistory.Players)
            {
                if (player.hasHoleCards)
                {
                    var showAction = new HandAction(player.PlayerName, HandActionType.SHOW, 0, Street.Showdown, false, 0);
                    showActions.Add(showAction);
                }

                if (player.Win > 0)
                {
                    var winAction = new WinningsAction(player.PlayerName, HandActionType.WINS, player.Win, 0, 0);
                    winningActions.Add(winAction);
                }
            }

            // Each added action takes ActionCount + 1 and raises the counter. With a counter of
            // 12, two shows and one win are numbered 13, 14 and 15.
            HandAction AddActionManually(HandAction handAction)
            {
                handAction.ActionNumber = parseCache.GetActionCount() + 1;
                parseCache.SetActionCount(handAction.ActionNumber);
                handHistory.HandActions.Add(handAction);
                return handAction;
            }

            showActions.ForEach(x => AddActionManually(x));
            winningActions.ForEach(x => AddActionManually(x));
        }

        /// <summary>
        /// Reads one cards element. Its type attribute selects hole cards or one of three board
        /// kinds, and its text holds space-separated card tokens. A line with no type or no text is
        /// ignored.
        /// </summary>
        protected virtual void ParseBoardCards(string handLine, HandHistory handHistory, Street currentStreet, HandParseContext parseCache)
        {
            var actionType = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22318), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(actionType))
            {
                return;
            }

            // The card text delimiters are matched ordinally and case-sensitively, unlike the
            // attribute reads.
            var xmlText = handLine.TakeBetween(Lookup.vfhMRO3Vr2(19116), Lookup.vfhMRO3Vr2(22336), false, false, System.StringComparison.Ordinal);
            if (string.IsNullOrEmpty(xmlText))
            {
                return;
            }

            xmlText = xmlText.Replace(Lookup.vfhMRO3Vr2(1740), Lookup.vfhMRO3Vr2(1748));

            if (actionType.Equals(Lookup.vfhMRO3Vr2(22344), System.StringComparison.OrdinalIgnoreCase))
            {
                // Hole cards are passed on without the per-token reversal that board cards get.
                ParseHoleCards(handLine, xmlText, handHistory);
            }
            else if (actionType.Equals(Lookup.vfhMRO3Vr2(22360), System.StringComparison.OrdinalIgnoreCase) ||
                     actionType.Equals(Lookup.vfhMRO3Vr2(22372), System.StringComparison.OrdinalIgnoreCase) ||
                     actionType.Equals(Lookup.vfhMRO3Vr2(22384), System.StringComparison.OrdinalIgnoreCase))
            {
                // Each board token is reversed character by character before BoardCards parses it.
                // This matches the swap ParseHoleCards makes on two-character tokens.
                var communityCards = xmlText.Split(' ').Select(x => StringExtensions.Reverse(x)).ToArray();
                if (handHistory.CommunityCards == null)
                {
                    handHistory.CommunityCards = BoardCards.ForPreflop();
                }
                // A board for a street the board has already reached is stored as an extra run and
                // not appended. The first deal of each street is added to CommunityCards.
                if (currentStreet > Street.Preflop && currentStreet == handHistory.CommunityCards.Street)
                {
                    List<BoardCards> cards;
                    if (!parseCache.GetBoardCardsByStreet().TryGetValue(currentStreet, out cards))
                    {
                        cards = new List<BoardCards>();
                        parseCache.GetBoardCardsByStreet()[currentStreet] = cards;
                    }
                    cards.Add(BoardCards.FromCards(string.Join(Lookup.vfhMRO3Vr2(2550), communityCards)));
                }
                else
                {
                    handHistory.CommunityCards.AddCards(BoardCards.FromCards(string.Join(Lookup.vfhMRO3Vr2(2550), communityCards)));
                }
            }
        }

        /// <summary>
        /// Sets one player's hole cards from space-separated tokens, replacing any earlier set.
        /// More than four tokens can upgrade the Omaha game type first, even when the cards are
        /// then skipped.
        /// </summary>
        protected virtual void ParseHoleCards(string handLine, string rawCards, HandHistory handHistory)
        {
            var playerName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22398), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(playerName))
            {
                return;
            }

            var cardValues = rawCards.Split(' ');

            if (cardValues.Length > 4)
            {
                SetOmahaGameTypeByCardCount(handHistory, cardValues.Length);
            }

            // Text containing the looked-up marker leaves the player without hole cards.
            if (cardValues.Length < 1 || rawCards.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(22420)))
            {
                return;
            }

            // Names are matched exactly and case-sensitively. A card line for a player with no
            // seat line throws CardException.
            Player player = handHistory.Players.FirstOrDefault(x => x.PlayerName == playerName);

            if (player == null)
            {
                throw new CardException(handLine, Lookup.vfhMRO3Vr2(2144) + playerName + Lookup.vfhMRO3Vr2(16116));
            }

            player.HoleCards = HoleCards.NoHolecards(playerName);

            foreach (var cardValue in cardValues)
            {
                // Each token is read as two characters in swapped order. A token shorter than two
                // characters throws, and the hand fails.
                player.HoleCards.AddCard(new Card(cardValue[1], cardValue[0]));
            }
        }

        /// <summary>
        /// Replays one buffered action. It reads the amount, the numeric type and the player, and
        /// adjusts the amount for blinds, antes and raise-to values. It then updates the context
        /// totals and the top two bets, and records either a HandAction or an AllInAction.
        /// ParsePlayer must already have registered the player.
        /// </summary>
        protected virtual void ParseAction(
            int actionNumber,
            string handLine,
            HandHistory handHistory,
            Street street,
            HandParseContext parseCache)
        {
            // Every action needs a parsable amount, including folds and checks.
            string amount = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22426), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            decimal betAmount;
            if (string.IsNullOrEmpty(amount) || !ParserUtils.TryParseMoney(amount, out betAmount))
            {
                throw new HandActionException(handLine, Lookup.vfhMRO3Vr2(22442));
            }

            string actionType = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22318), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            int actionNumberType;
            if (string.IsNullOrEmpty(actionType) || !int.TryParse(actionType, out actionNumberType))
            {
                throw new HandActionException(handLine, Lookup.vfhMRO3Vr2(22482));
            }
            var determinedActionType = MapActionType(actionNumberType, handLine);

            string playerName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22398), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            // A nameless action is dropped when its amount is zero and rejected when it is not.
            if (string.IsNullOrEmpty(playerName))
            {
                if (betAmount != 0)
                {
                    throw new HandActionException(handLine, Lookup.vfhMRO3Vr2(22524));
                }
                return;
            }

            // A named action for a player without a seat line throws HandActionException.
            if (!parseCache.GetRemainingStacks().ContainsKey(playerName))
            {
                throw new HandActionException(handLine, Lookup.vfhMRO3Vr2(2144) + playerName + Lookup.vfhMRO3Vr2(22566));
            }

            // The counter keeps the highest number seen, so actions added later never collide with
            // a parsed one.
            if (actionNumber > parseCache.GetActionCount())
            {
                parseCache.SetActionCount(actionNumber);
            }

            decimal amountActionResult = betAmount;
            var actionTypeResult = HandActionType.UNKNOWN;

            bool isAllIn;

            // Only the hand's first small blind sets SmallBlind, and only if the limit did not
            // already give one. Later small blinds become plain posts.
            if (determinedActionType == HandActionType.SMALL_BLIND)
            {
                if (parseCache.GetSmallBlindPosted())
                {
                    determinedActionType = HandActionType.POSTS;
                }
                else
                {
                    parseCache.SetSmallBlindPosted(true);
                    if (handHistory.GameDescription.Limit.SmallBlind == 0)
                    {
                        handHistory.GameDescription.Limit.SmallBlind = betAmount;
                    }
                }
            }
            else if (determinedActionType == HandActionType.BIG_BLIND)
            {
                // A second big blind is recorded as POSTS. If it exceeds the big blind, only the
                // big blind counts toward bets and pot, and the excess leaves the stack as dead
                // money. With BB 2 and a post of 3, amountActionResult is 2: the stack loses 1
                // here and 2 below. The action and Player.Bet still show 3.
                if (parseCache.GetBigBlindPosted())
                {
                    determinedActionType = HandActionType.POSTS;

                    if (handHistory.GameDescription.Limit.BigBlind != 0 && betAmount > handHistory.GameDescription.Limit.BigBlind)
                    {
                        amountActionResult = handHistory.GameDescription.Limit.BigBlind;
                        parseCache.GetRemainingStacks()[playerName] -= betAmount - amountActionResult;
                    }
                }
                else
                {
                    parseCache.SetBigBlindPosted(true);
                    if (handHistory.GameDescription.Limit.BigBlind == 0)
                    {
                        handHistory.GameDescription.Limit.BigBlind = betAmount;
                    }
                }
            }
            else if (determinedActionType == HandActionType.STRADDLE)
            {
                // The straddle is at least twice the big blind. With BB 2, a straddle of 3 records
                // 4 and one of 5 records 5. The chips posted still go through the normal path
                // below.
                var expectedStraddle = new decimal(2) * handHistory.GameDescription.Limit.BigBlind;
                handHistory.GameDescription.Limit.Straddle = betAmount < expectedStraddle ? expectedStraddle : betAmount;
            }
            else if (determinedActionType == HandActionType.ANTE)
            {
                // The largest ante seen becomes Limit.Ante. Antes are taken from the stack here,
                // and amountActionResult is zeroed. As a result they never enter street bets,
                // total bets, the pot or the largest-bet tracking.
                handHistory.GameDescription.Limit.IsAnteTable = true;
                if (betAmount > handHistory.GameDescription.Limit.Ante)
                {
                    handHistory.GameDescription.Limit.Ante = betAmount;
                }
                amountActionResult = default(decimal);
                parseCache.GetRemainingStacks()[playerName] -= betAmount;
            }
            else if (determinedActionType == HandActionType.RAISE && parseCache.GetStreetBets()[playerName] > 0)
            {
                // Raise amounts are raise-to totals for the street, so subtracting what the player
                // already put in gives the increment. With 2 already in and a raise to 6,
                // betAmount becomes 4. With nothing in, the total already equals the increment.
                betAmount = amountActionResult = betAmount - parseCache.GetStreetBets()[playerName];
            }
            else if (determinedActionType == HandActionType.ALL_IN)
            {
                // The all-in is classified by the state before it is added: BET if no chips are in
                // on this street, CALL if the player's new total stays within the largest total,
                // RAISE otherwise. With a largest total of 30 and 10 already in, a shove of 15
                // gives 25, so CALL; a shove of 25 gives 35, so RAISE.
                if (parseCache.GetTotalPot() == 0)
                {
                    actionTypeResult = HandActionType.BET;
                }
                else if (parseCache.GetTotalBets()[playerName] + betAmount <= parseCache.GetLargestBet().Value)
                {
                    actionTypeResult = HandActionType.CALL;
                }
                else
                {
                    actionTypeResult = HandActionType.RAISE;
                }
            }

            // Only the counted amount enters both bet totals and the pot.
            parseCache.GetTotalBets()[playerName] += amountActionResult;
            parseCache.GetStreetBets()[playerName] += amountActionResult;
            parseCache.SetTotalPot(parseCache.GetTotalPot() + amountActionResult);

            // Keeps the top two cumulative totals; a new leader pushes the old leader down to
            // second. Trace: A bets 10 (largest A 10); B calls 10 (second B 10); A raises to 30
            // (largest A 30, second A 10). Equal totals do not displace the current holder.
            if (parseCache.GetTotalBets()[playerName] > parseCache.GetLargestBet().Value)
            {
                parseCache.SetSecondLargestBet(parseCache.GetLargestBet());
                parseCache.SetLargestBet(new KeyValuePair<string, decimal>(playerName, parseCache.GetTotalBets()[playerName]));
            }
            else if (parseCache.GetTotalBets()[playerName] > parseCache.GetSecondLargestBet().Value)
            {
                parseCache.SetSecondLargestBet(new KeyValuePair<string, decimal>(playerName, parseCache.GetTotalBets()[playerName]));
            }

            parseCache.GetRemainingStacks()[playerName] -= amountActionResult;

            // All-in means the stack reached exactly zero. A voluntary action that empties the
            // stack becomes an AllInAction keeping its own type. Blinds, antes, straddles and
            // posts that empty it stay plain actions with the all-in flag set.
            isAllIn = parseCache.GetRemainingStacks()[playerName] == 0;
            if (determinedActionType != HandActionType.ALL_IN && isAllIn)
            {
                if (determinedActionType != HandActionType.SMALL_BLIND &&
                    determinedActionType != HandActionType.BIG_BLIND &&
                    determinedActionType != HandActionType.ANTE &&
                    determinedActionType != HandActionType.STRADDLE &&
                    determinedActionType != HandActionType.POSTS)
                {
                    actionTypeResult = determinedActionType;
                }
            }

            // Player.Bet adds betAmount, so antes and dead-blind excess count here even though the
            // context totals leave them out.
            handHistory.Players[playerName].Bet += betAmount;

            if (actionTypeResult != HandActionType.UNKNOWN)
            {
                // The AllInAction's aggressive flag is true only for BET and RAISE.
                handHistory.HandActions.Add(new AllInAction(playerName, betAmount, street, actionTypeResult == HandActionType.BET || actionTypeResult == HandActionType.RAISE, actionTypeResult, actionNumber));
            }
            else
            {
                handHistory.HandActions.Add(new HandAction(playerName, determinedActionType, betAmount, street, isAllIn, actionNumber));
            }
        }

        /// <summary>
        /// Returns null when the attribute is missing or is not a version string.
        /// </summary>
        protected virtual Version ParseClientVersion(string handLine)
        {
            var value = handLine.TakeBetween(Lookup.vfhMRO3Vr2(21014), Lookup.vfhMRO3Vr2(21050), false, false, System.StringComparison.OrdinalIgnoreCase);
            Version version;
            if (!string.IsNullOrEmpty(value) && Version.TryParse(value, out version))
            {
                return version;
            }
            return null;
        }

        /// <summary>
        /// Returns null when the value is missing or not a boolean. bool.TryParse accepts True and
        /// False in any letter case.
        /// </summary>
        protected virtual bool? ParseBooleanFlag(string handLine)
        {
            var value = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22612), Lookup.vfhMRO3Vr2(22660), false, false, System.StringComparison.OrdinalIgnoreCase);
            bool result;
            if (!string.IsNullOrEmpty(value) && bool.TryParse(value, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Picks the game type from characters at fixed offsets of the raw line, so it depends on
        /// the exact attribute layout. Character 10 selects the branch: 'O' reads 16 and, when that
        /// is 'H', also 22; 'P' looks for a marker; 'S' checks 19 and 26. Everything else reads 17.
        /// For example, 'O', 'H', 'N' at 10, 16, 22 gives NoLimitOmahaHiLo. An unmatched letter at
        /// 17 leaves GameType unchanged, and a line too short for an offset throws.
        /// </summary>
        protected virtual void SetGameType(string gameModeValue, HandHistory handHistory)
        {
            char gameLetter = gameModeValue[10];

            if (gameLetter == 'O')
            {
                char omahaLimitLetter = gameModeValue[16];

                if (omahaLimitLetter == 'H')
                {
                    char hiLoLimitLetter = gameModeValue[22];

                    switch (hiLoLimitLetter)
                    {
                        case 'P':
                            handHistory.GameDescription.GameType = GameType.PotLimitOmahaHiLo;
                            return;
                        case 'N':
                            handHistory.GameDescription.GameType = GameType.NoLimitOmahaHiLo;
                            return;
                        case 'L':
                            handHistory.GameDescription.GameType = GameType.FixedLimitOmahaHiLo;
                            return;
                    }
                }
                else
                {
                    switch (omahaLimitLetter)
                    {
                        case 'P':
                            handHistory.GameDescription.GameType = GameType.PotLimitOmaha;
                            return;
                        case 'N':
                            handHistory.GameDescription.GameType = GameType.NoLimitOmaha;
                            return;
                        case 'L':
                            handHistory.GameDescription.GameType = GameType.FixedLimitOmaha;
                            return;
                    }
                }
                // An Omaha line whose limit letter is not P, N or L defaults to PotLimitOmaha.
                handHistory.GameDescription.GameType = GameType.PotLimitOmaha;
                return;
            }

            if (gameLetter == 'P')
            {
                if (gameModeValue.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(19800)))
                {
                    handHistory.GameDescription.GameType = GameType.PotLimitOmahaHiLo;
                    return;
                }
                handHistory.GameDescription.GameType = GameType.PotLimitOmaha;
                return;
            }

            if (gameLetter == 'S')
            {
                // The length check protects index 26. An 'S' line that fails the check falls
                // through to the Holdem letter at 17.
                if (gameModeValue.Length > 26 &&
                    gameModeValue[19] == 'H' &&
                    gameModeValue[26] == 'N')
                {
                    handHistory.GameDescription.GameType = GameType.NoLimitHoldem6P;
                    return;
                }
            }

            char holdemLimitLetter = gameModeValue[17];

            if (holdemLimitLetter == 'L')
            {
                handHistory.GameDescription.GameType = GameType.FixedLimitHoldem;
            }
            else if (holdemLimitLetter == 'N')
            {
                handHistory.GameDescription.GameType = GameType.NoLimitHoldem;
            }
            else if (holdemLimitLetter == 'P')
            {
                handHistory.GameDescription.GameType = GameType.PotLimitHoldem;
            }
            else if (holdemLimitLetter == 'S')
            {
                handHistory.GameDescription.GameType = GameType.SpreadLimitHoldem;
            }
        }

        /// <summary>
        /// Reads the stakes text between two markers. A leading $, € or £ sets the currency and is
        /// removed; otherwise the currency passed in is used, which may still be Currency.All. The
        /// rest is split at the first separator into small and big blind.
        /// </summary>
        protected virtual void SetLimit(string bettingLimitValue, HandHistory handHistory, Currency currency)
        {
            var limitText = bettingLimitValue.TakeBetween(Lookup.vfhMRO3Vr2(2550), Lookup.vfhMRO3Vr2(19122), true, false, StringComparison.Ordinal);
            if (string.IsNullOrEmpty(limitText))
            {
                throw new LimitException(bettingLimitValue, Lookup.vfhMRO3Vr2(22710));
            }

            var firstChar = limitText[0];

            Currency limitCurrency;
            switch (firstChar)
            {
                case '$':
                    {
                        limitCurrency = Currency.USD;
                        limitText = limitText.Substring(1);
                        break;
                    }
                case '€':
                    {
                        limitCurrency = Currency.EURO;
                        limitText = limitText.Substring(1);
                        break;
                    }
                case '£':
                    {
                        limitCurrency = Currency.GBP;
                        limitText = limitText.Substring(1);
                        break;
                    }
                default:
                    limitCurrency = currency;
                    break;
            }

            var limitSplits = limitText.IndexOf(Lookup.vfhMRO3Vr2(16852), StringComparison.Ordinal);
            if (limitSplits == -1)
            {
                // With no separator, both blinds are zero. ParseAction and FillMissingBlinds fill
                // them in later from the blind actions.
                handHistory.GameDescription.Limit = Limit.FromSmallBlindBigBlind(0, 0, limitCurrency, false, 0);
            }
            else
            {
                var smallBlind = ParserUtils.ParseMoney(limitText.Remove(limitSplits));
                var bigBlind = ParserUtils.ParseMoney(limitText.Substring(limitSplits + 1));

                handHistory.GameDescription.Limit = Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, limitCurrency, false, 0);
            }
        }

        /// <summary>
        /// Maps five exact, case-sensitive labels to currencies. An unknown non-empty label is
        /// logged. Unknown and empty labels both return Currency.All, which callers treat as not
        /// set.
        /// </summary>
        protected virtual Currency ParseCurrency(string currencyLabel)
        {
            if (!string.IsNullOrEmpty(currencyLabel))
            {
                if (currencyLabel == Lookup.vfhMRO3Vr2(19902))
                {
                    return Currency.USD;
                }

                if (currencyLabel == Lookup.vfhMRO3Vr2(19912))
                {
                    return Currency.GBP;
                }

                if (currencyLabel == Lookup.vfhMRO3Vr2(19922))
                {
                    return Currency.EURO;
                }

                if (currencyLabel == Lookup.vfhMRO3Vr2(19932))
                {
                    return Currency.INR;
                }

                if (currencyLabel == Lookup.vfhMRO3Vr2(19942))
                {
                    return Currency.CAD;
                }

                LBLogExtensions.Warn(LogProvider.Log, this, Lookup.vfhMRO3Vr2(16870) + currencyLabel);
            }

            return Currency.All;
        }

        /// <summary>
        /// Reads one seat line and registers the player in the context with zero bets and the
        /// starting stack as remaining stack. A line with neither a name nor a parsable stack is
        /// skipped; a named line without a stack throws. Win, bet and seat must all parse, or
        /// PlayersException is thrown.
        /// </summary>
        protected virtual void ParsePlayer(
            string handLine,
            HandHistory handHistory,
            HandParseContext parseCache)
        {
            var player = new Player();
            string playerName = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22740), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            player.PlayerName = playerName;

            string stackValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22758), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            decimal totalStack;
            if (string.IsNullOrEmpty(stackValue) || !ParserUtils.TryParseMoney(stackValue, out totalStack))
            {
                if (string.IsNullOrEmpty(playerName))
                {
                    return;
                }

                throw new PlayersException(handLine, Lookup.vfhMRO3Vr2(22778));
            }

            if (string.IsNullOrEmpty(playerName) && totalStack != 0)
            {
                throw new PlayersException(handLine, Lookup.vfhMRO3Vr2(22524));
            }

            player.StartingStack = totalStack;
            // These three entries must exist before ParseAction runs, because it reads them with
            // the indexer and rejects players it does not know.
            parseCache.GetRemainingStacks()[player.PlayerName] = totalStack;
            parseCache.GetTotalBets()[player.PlayerName] = decimal.Zero;
            parseCache.GetStreetBets()[player.PlayerName] = decimal.Zero;

            string winningValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22808), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            decimal winnings;
            if (string.IsNullOrEmpty(winningValue) || !ParserUtils.TryParseMoney(winningValue, out winnings))
            {
                throw new PlayersException(handLine, Lookup.vfhMRO3Vr2(22824));
            }
            player.Win = winnings;

            string bettingValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22850), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            decimal betAmount;
            if (string.IsNullOrEmpty(bettingValue) || !ParserUtils.TryParseMoney(bettingValue, out betAmount))
            {
                throw new PlayersException(handLine, Lookup.vfhMRO3Vr2(22866));
            }

            string positionValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22892), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            int seatNumber;
            if (string.IsNullOrEmpty(positionValue) || !int.TryParse(positionValue, out seatNumber))
            {
                throw new PlayersException(handLine, Lookup.vfhMRO3Vr2(22910));
            }
            player.SeatNumber = seatNumber;

            string dealerValue = handLine.TakeBetween(Lookup.vfhMRO3Vr2(22938), Lookup.vfhMRO3Vr2(2788), false, false, System.StringComparison.OrdinalIgnoreCase);
            int dealerButtonPosition;
            // A dealer value of exactly 1 puts the button at this player's seat.
            if (!string.IsNullOrEmpty(dealerValue) && int.TryParse(dealerValue, out dealerButtonPosition) && dealerButtonPosition == 1)
            {
                handHistory.DealerButtonPosition = seatNumber;
            }

            handHistory.Players.Add(player);
        }

        /// <summary>
        /// The name marker is checked first. With speed detection on, the average starting stack
        /// per seat decides: below 1500 is SuperTurbo, otherwise Turbo. For example, 9000 chips at
        /// 6-max averages 1500, so Turbo, while 8400 averages 1400, so SuperTurbo. Otherwise
        /// table-name markers are checked in order and the first match wins; a missing table name
        /// means Regular.
        /// </summary>
        protected virtual TournamentSpeed GetTournamentSpeed(HandHistory handHistory, string tournamentName)
        {
            if (IsSpeedDetectionEnabled() &&
                !string.IsNullOrEmpty(tournamentName) &&
                tournamentName.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(20920)))
            {
                if ((handHistory.Players.Sum(player => player.StartingStack) / handHistory.GameDescription.SeatType.MaxPlayers) < 1500){
                    return TournamentSpeed.SuperTurbo;
                }
                return TournamentSpeed.Turbo;
            }
            else if (string.IsNullOrEmpty(handHistory.TableName))
            {
                return TournamentSpeed.Regular;
            }
            else if (handHistory.TableName.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(20800)))
            {
                return TournamentSpeed.SuperTurbo;
            }
            else if (handHistory.TableName.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(20826)))
            {
                return TournamentSpeed.HyperTurbo;
            }
            else if (handHistory.TableName.ContainsIgnoreCase(Lookup.vfhMRO3Vr2(9032)))
            {
                return TournamentSpeed.Turbo;
            }
            return TournamentSpeed.Regular;
        }

        /// <summary>
        /// Sets descriptor.BuyIn from the buy-in element's text or, when that text is empty, from
        /// the tournament name.
        /// </summary>
        protected virtual void ParseBuyIn(
            string tournamentBuyin,
            TournamentDescriptor descriptor,
            Currency tournamentCurrency)
        {
            var rakeValue = 0m;
            /// Regular entry $5+$0.40
            var tournamentBuyInText = tournamentBuyin.TakeBetween(Lookup.vfhMRO3Vr2(22960), Lookup.vfhMRO3Vr2(22978), false, false, StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(tournamentBuyInText))
            {
                var entryText = descriptor.TournamentName;
                // TournamentName must have been read already. Without it, entryText is null and
                // the buy-in falls back to zero in the tournament currency.
                tournamentBuyInText = entryText?.TakeBetween(Lookup.vfhMRO3Vr2(22998), Lookup.vfhMRO3Vr2(4432), false, false, StringComparison.OrdinalIgnoreCase);

                decimal moneyValue;
                Currency currencyValue;
                if (!string.IsNullOrEmpty(tournamentBuyInText) && ParserUtils.TryParseMoney(tournamentBuyInText, out moneyValue, out currencyValue))
                {
                    // assume 10% rake
                    var buyInValue = Math.Round(moneyValue / 1.1m, 2);
                    // A single price taken from the name is split assuming 10% rake and rounded to
                    // cents. For example, 11 becomes 10 plus 1, and 5.50 becomes 5.00 plus 0.50.
                    rakeValue = moneyValue - buyInValue;
                    descriptor.BuyIn = Buyin.FromBuyinRake(buyInValue, rakeValue, currencyValue, false, 0.0m);
                }
                else
                {
                    descriptor.BuyIn = Buyin.FromBuyinRake(0, 0, tournamentCurrency, false, 0.0m);
                }
            }
            else
            {
                // Parse +
                var parts = tournamentBuyInText.Split('+');
                decimal buyInCost;
                Currency buyInCurrency;
                // The text splits at each '+': the first part is the buy-in, the second the rake,
                // and a third part is added to the buy-in. So '10+1' gives 10 and 1, and '10+1+5'
                // gives a buy-in of 15 with a rake of 1.
                ParserUtils.TryParseMoney(parts[0], out buyInCost, out buyInCurrency);
                if (parts.Length > 1)
                {
                    rakeValue = ParserUtils.ParseMoney(parts[1]);
                }
                if (parts.Length > 2)
                {
                    buyInCost += ParserUtils.ParseMoney(parts[2]);
                }

                // A currency found in the text wins; otherwise the tournament currency known at
                // this point is used.
                var buyInCurrencyValue = buyInCurrency == Currency.All ? tournamentCurrency : buyInCurrency;

                descriptor.BuyIn = Buyin.FromBuyinRake(buyInCost, rakeValue, buyInCurrencyValue, false, 0.0m);
            }
        }

        /// <summary>
        /// Drops every player with no preflop action other than SITTING_OUT, except on fast-fold
        /// tables. Shows and wins are on Showdown, so they do not keep a player. The list is copied
        /// before the loop so players can be removed while iterating.
        /// </summary>
        protected virtual void RemovePlayersWithoutActions(HandHistory handHistory)
        {
            if (handHistory.GameDescription.TableType.Contains(TableTypeDescription.FastFold))
            {
                return;
            }

            var activePlayerNames = handHistory.HandActions
                .Where(x => x.Street == Street.Preflop && x.HandActionType != HandActionType.SITTING_OUT)
                .Select(x => x.PlayerName)
                .Distinct()
                .ToList();

            // When the counts match, every player acted and the scan is skipped.
            if (activePlayerNames.Count == handHistory.Players.Count)
            {
                return;
            }

            foreach (var player in handHistory.Players.ToList())
            {
                if (!activePlayerNames.Contains(player.PlayerName))
                {
                    handHistory.Players.Remove(player);
                }
            }
        }

        protected virtual void ReturnUncalledBet(HandHistory handHistory, bool? doubleBounty, HandParseContext parseCache)
        {
            // Hands back the part of the largest total that nobody matched. With A at 30 and the
            // second-largest at 10, 20 is returned. A's Win drops by 20 if it is positive and
            // doubleBounty is not true. An UNCALLED_BET of 20 is inserted, and A's Bet falls by
            // 20.
            var uncalledAmount = parseCache.GetLargestBet().Value - parseCache.GetSecondLargestBet().Value;
            if (uncalledAmount <= 0)
            {
                return;
            }

            var playerName = parseCache.GetLargestBet().Key;
            var player = handHistory.Players[playerName];
            if (player == null)
            {
                throw new InvalidHandException(string.Empty, Lookup.vfhMRO3Vr2(2144) + playerName + Lookup.vfhMRO3Vr2(23022));
            }

            // The Win reduction happens before the fold check below, so it applies even when no
            // UNCALLED_BET action is added.
            if (doubleBounty != true && player.Win > 0)
            {
                player.Win -= uncalledAmount;
            }

            // The player needs at least one game action; otherwise an InvalidOperationException is
            // thrown.
            var lastAction = handHistory.HandActions.LastOrDefault(x => x.PlayerName == playerName && x.IsGameAction);
            if (lastAction == null)
            {
                throw new InvalidOperationException(Lookup.vfhMRO3Vr2(23100) + playerName + Lookup.vfhMRO3Vr2(3200));
            }

            if (lastAction.IsFold)
            {
                return;
            }

            var actionNumber = parseCache.GetActionCount() + 1;
            parseCache.SetActionCount(actionNumber);
            var uncalledBetAction = new HandAction(playerName, HandActionType.UNCALLED_BET, uncalledAmount, lastAction.Street, actionNumber);
            // The action is inserted by list position right after the street's last action,
            // keeping the list grouped by street, and it takes the next action number.
            var lastStreetAction = handHistory.HandActions.Street(lastAction.Street).LastOrDefault();
            var insertIndex = handHistory.HandActions.IndexOf(lastStreetAction);
            handHistory.HandActions.Insert(insertIndex + 1, uncalledBetAction);
            player.Bet -= uncalledAmount;
        }

        /// <summary>
        /// Only 5 or 6 hole cards change the type, and only for the four Omaha types listed: 6
        /// selects the six-card variant and 5 the five-card one. Other game types are left
        /// unchanged.
        /// </summary>
        protected virtual void SetOmahaGameTypeByCardCount(HandHistory handHistory, int cardCount)
        {
            if (cardCount > 6 || cardCount < 5)
            {
                return;
            }

            switch (handHistory.GameDescription.GameType)
            {
                case GameType.PotLimitOmahaHiLo:
                    handHistory.GameDescription.GameType = cardCount == 6 ? GameType.SixCardPotLimitOmahaHiLo : GameType.FiveCardPotLimitOmahaHiLo;
                    return;
                case GameType.FixedLimitOmahaHiLo:
                    handHistory.GameDescription.GameType = cardCount == 6 ? GameType.SixCardFixedLimitOmahaHiLo : GameType.FiveCardFixedLimitOmahaHiLo;
                    return;
                case GameType.PotLimitOmaha:
                    handHistory.GameDescription.GameType = cardCount == 6 ? GameType.SixCardPotLimitOmaha : GameType.FiveCardPotLimitOmaha;
                    return;
                case GameType.FixedLimitOmaha:
                    handHistory.GameDescription.GameType = cardCount == 6 ? GameType.SixCardFixedLimitOmaha : GameType.FiveCardFixedLimitOmaha;
                    return;
            }
        }

        /// <summary>
        /// Infers the table size when no valid max-seat element was read. It tries the tournament
        /// name, then the total starting chips, then the occupied seat numbers, then the player
        /// count. Each step returns as soon as it sets a type.
        /// </summary>
        protected virtual void DetermineSeatType(HandHistory handHistory, TournamentDescriptor descriptor)
        {
            if (!string.IsNullOrEmpty(descriptor.TournamentName))
            {
                var tournamentName = descriptor.TournamentName.Trim();

                if (tournamentName.IndexOf(Lookup.vfhMRO3Vr2(20840), StringComparison.OrdinalIgnoreCase) > 0)
                {
                    handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(2, false);
                    return;
                }

                // Either of two markers anywhere in the name means 3-max.
                if (tournamentName.IndexOf(Lookup.vfhMRO3Vr2(20860), StringComparison.OrdinalIgnoreCase) >= 0 ||
                    tournamentName.IndexOf(Lookup.vfhMRO3Vr2(20888), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(3, false);
                    return;
                }

                // First tries the text after the last occurrence of one separator as a seat count,
                // then the text two characters after another separator. TrySetSeatType accepts a
                // count only if the current players fit.
                var separatorIndex = tournamentName.LastIndexOf(Lookup.vfhMRO3Vr2(20906), StringComparison.Ordinal);
                if (separatorIndex > 0 && tournamentName.Length > separatorIndex)
                {
                    if (TrySetSeatType(handHistory, tournamentName.Substring(separatorIndex + 1)))
                    {
                        return;
                    }
                }

                separatorIndex = tournamentName.LastIndexOf(Lookup.vfhMRO3Vr2(20912), StringComparison.Ordinal);
                if (separatorIndex > 0 && tournamentName.Length > separatorIndex + 1)
                {
                    if (TrySetSeatType(handHistory, tournamentName.Substring(separatorIndex + 2)))
                    {
                        return;
                    }
                }

                // Certain total starting chips map to a size: 13500 to 9, and 9000 or 4800 to 6.
                // The size is used only when the player count fits.
                var totalChips = handHistory.Players.Sum(player => player.StartingStack);
                var maxPlayers = 0;
                if (totalChips == 13500)
                {
                    maxPlayers = 9;
                }
                else if (totalChips == 9000)
                {
                    maxPlayers = 6;
                }
                else if (totalChips == 4800)
                {
                    maxPlayers = 6;
                }

                if (maxPlayers != 0 && handHistory.Players.Count <= maxPlayers)
                {
                    handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(maxPlayers, false);
                    return;
                }
            }

            // Seat numbers are checked in this order: any 7 gives 10-max; otherwise any of 2, 4, 9
            // gives 9-max; otherwise any of 1, 5, 6, 10 gives 6-max; otherwise exactly seats 3 and
            // 8 with two players gives heads-up. Seats {3, 8, 5} give 6-max because of seat 5.
            var seats = new HashSet<int>(handHistory.Players.Select(player => player.SeatNumber));

            if (seats.Contains(7))
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(10, false);
                return;
            }

            if (seats.Contains(2) || seats.Contains(4) || seats.Contains(9))
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(9, false);
                return;
            }

            if (seats.Contains(1) || seats.Contains(5) || seats.Contains(6) || seats.Contains(10))
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(6, false);
                return;
            }

            if (seats.Contains(3) && seats.Contains(8) && handHistory.Players.Count == 2)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(2, false);
                return;
            }

            // Otherwise the size follows the player count: up to 2, up to 6, up to 9, and 10 for
            // more.
            if (handHistory.Players.Count <= 2)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(2, false);
                return;
            }

            if (handHistory.Players.Count <= 6)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(6, false);
                return;
            }

            if (handHistory.Players.Count <= 9)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(9, false);
                return;
            }

            handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(10, false);
        }

        /// <summary>
        /// Empty by default. ParseFullHandHistory calls it after every derived field is set and
        /// before players are removed.
        /// </summary>
        protected virtual void OnHandParsed(HandHistory handHistory)
        {
        }

        /// <summary>
        /// Fills one missing blind from the other. The pairs 0.02/0.05 and 0.10/0.25 are checked
        /// first; otherwise the ratio is 1:2. For example, BB 0.05 gives SB 0.02, BB 1 gives SB
        /// 0.5, SB 0.1 gives BB 0.25, and SB 3 gives BB 6. If both are zero, both stay zero.
        /// </summary>
        protected virtual void FillMissingBlinds(HandHistory handHistory)
        {
            var limit = handHistory.GameDescription.Limit;

            if (limit.SmallBlind != 0 && limit.BigBlind != 0)
            {
                return;
            }

            if (limit.SmallBlind == 0)
            {
                if (limit.BigBlind == 0.05m)
                {
                    limit.SmallBlind = 0.02m;
                    return;
                }

                if (limit.BigBlind == 0.25m)
                {
                    limit.SmallBlind = 0.1m;
                    return;
                }

                limit.SmallBlind = limit.BigBlind / 2;
            }

            if (limit.BigBlind == 0)
            {
                if (limit.SmallBlind == 0.02m)
                {
                    limit.BigBlind = 0.05m;
                    return;
                }

                if (limit.SmallBlind == 0.1m)
                {
                    limit.BigBlind = 0.25m;
                    return;
                }

                limit.BigBlind = limit.SmallBlind * 2;
            }
        }

        /// <summary>
        /// Sets speed, in-game id and buy-in currency on the descriptor and attaches it to the game
        /// description. The limit currency becomes Chips, so tournament blinds are read as chips.
        /// </summary>
        protected virtual void ApplyTournamentDetails(
            HandHistory handHistory,
            TournamentDescriptor descriptor,
            Currency tournamentCurrency,
            Currency heroCurrency)
        {
            descriptor.Speed = GetTournamentSpeed(handHistory, descriptor.TournamentName);
            // The in-game id is the table-name text after a marker, trimmed. The loop below then
            // shortens it at its first character that is not a number.
            string inGameId = handHistory.TableName.TakeBetween(Lookup.vfhMRO3Vr2(3206), string.Empty, false, false, StringComparison.Ordinal).Trim();

            for (var index = 0; index < inGameId.Length; index++)
            {
                if (!char.IsNumber(inGameId[index]))
                {
                    inGameId = inGameId.Substring(0, index + 1);
                    break;
                }
            }

            descriptor.TournamentInGameId = inGameId;

            if (descriptor.BuyIn.Currency == Currency.All)
            {
                // The buy-in currency falls back to the tournament currency, then to the hero
                // currency.
                descriptor.BuyIn.Currency = tournamentCurrency != Currency.All ? tournamentCurrency : heroCurrency;
            }

            handHistory.GameDescription.Limit.Currency = Currency.Chips;
            handHistory.GameDescription.Tournament = descriptor;
        }

        /// <summary>
        /// Splits on CR and LF, drops empty pieces and trims each line, so any element name starts
        /// at the line's first character.
        /// </summary>
        protected virtual string[] SplitLines(string value)
        {
            var parts = value.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Trim();
            }
            return parts;
        }

        /// <summary>
        /// Returns the name of the first opening tag on the line. A '/' after '&lt;' returns empty,
        /// and a later '&lt;' restarts the scan. For example, '&lt;abc x="1"&gt;' gives 'abc';
        /// '&lt;/abc&gt;' and '&lt;abc/&gt;' give empty; '&lt;abc x="1"/&gt;' gives 'abc' because
        /// the space ends the name first. '&lt;&gt;' gives empty because the name must have at
        /// least one character.
        /// </summary>
        protected static string GetXmlElementName(string handLine)
        {
            int startIndex = -1;
            int endIndex = -1;

            for (int i = 0; i < handLine.Length; i++)
            {
                char ch = handLine[i];

                if (ch == '<')
                {
                    startIndex = i;
                }
                else if (ch == '/')
                {
                    if (startIndex >= 0)
                    {
                        return string.Empty;
                    }
                }
                else if (ch == ' ' || ch == '>')
                {
                    if (startIndex >= 0)
                    {
                        endIndex = i;
                        break;
                    }
                }
            }

            if (startIndex >= 0 && endIndex > startIndex + 1)
            {
                return handLine.Substring(startIndex + 1, endIndex - startIndex - 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// A lazy iterator: nothing runs until it is enumerated. After a fixed string is removed,
        /// if the start marker occurs exactly once, the text up to the first end marker becomes a
        /// shared header. Each HandSegmentRegex match after it is then wrapped with that header and
        /// a closing string. Otherwise each HandStartRegex match, or each FallbackHandStartRegex
        /// match when the marker is absent, is yielded unchanged.
        /// </summary>
        public IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            rawHandHistories = rawHandHistories.Replace(Lookup.vfhMRO3Vr2(47370), string.Empty);

            var handStartIndex = rawHandHistories.IndexOf(Lookup.vfhMRO3Vr2(19952), System.StringComparison.Ordinal);

            // IndexOf equal to LastIndexOf means the marker occurs exactly once.
            if (handStartIndex >= 0 && handStartIndex == rawHandHistories.LastIndexOf(Lookup.vfhMRO3Vr2(19952), System.StringComparison.Ordinal))
            {
                var firstHandEndIndex = rawHandHistories.IndexOf(Lookup.vfhMRO3Vr2(19592), System.StringComparison.Ordinal);
                if (firstHandEndIndex == -1)
                {
                    LBLogExtensions.Error(LogProvider.Log, this, string.Format(Lookup.vfhMRO3Vr2(47454), rawHandHistories.Substring(0, Math.Min(1000, rawHandHistories.Length))));
                }
                // The header runs ten characters past the start of the end marker, and the segment
                // search starts nine characters past it.
                var firstHandHistory = rawHandHistories.Substring(0, firstHandEndIndex + 10);

                var matches = HandSegmentRegex.Matches(rawHandHistories, firstHandEndIndex + 9);

                foreach (Match match in matches)
                {
                    var matchedHandHistory = firstHandHistory + Lookup.vfhMRO3Vr2(16304) + match.Value + Lookup.vfhMRO3Vr2(47606);
                    yield return matchedHandHistory;
                }
                yield break;
            }
            var handHistoriesMatches = handStartIndex >= 0 ? HandStartRegex.Matches(rawHandHistories) : FallbackHandStartRegex.Matches(rawHandHistories);
            foreach (Match match in handHistoriesMatches)
            {
                yield return match.Value;
            }
        }

        /// <summary>
        /// Maps the document's numeric action codes. Codes 6 and 7 both mean all-in, and 8 and 9
        /// both mean sitting out. Any code not listed throws HandActionException, which fails the
        /// whole hand.
        /// </summary>
        protected virtual HandActionType MapActionType(int actionCode, string handText)
        {
            switch (actionCode)
            {
                case 0:
                    return HandActionType.FOLD;
                case 1:
                    return HandActionType.SMALL_BLIND;
                case 2:
                    return HandActionType.BIG_BLIND;
                case 3:
                    return HandActionType.CALL;
                case 4:
                    return HandActionType.CHECK;
                case 5:
                    return HandActionType.BET;
                case 6:
                case 7:
                    return HandActionType.ALL_IN;
                case 8:
                case 9:
                    return HandActionType.SITTING_OUT;
                case 15:
                    return HandActionType.ANTE;
                case 23:
                    return HandActionType.RAISE;
                case 99:
                    return HandActionType.STRADDLE;
                default:
                    throw new HandActionException(handText, string.Format(Lookup.vfhMRO3Vr2(23194), actionCode));
            }
        }
        #endregion Hand Parser

        #region Logic helper
        /// <summary>
        /// Accepts a parsed count only when it is at least the number of players present. Otherwise
        /// it returns false and the caller moves on. For example, '6' with 4 players sets 6-max,
        /// while '6' with 8 players is rejected.
        /// </summary>
        protected virtual bool TrySetSeatType(HandHistory handHistory, string stringValue)
        {
            int maxPlayerCount;
            if (int.TryParse(stringValue, out maxPlayerCount) && handHistory.Players.Count <= maxPlayerCount)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(maxPlayerCount, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The summary and single-field parsers below are not supported; all parsing goes through
        /// ParseFullHandHistory.
        /// </summary>
        public BoardCards ParseCommunityCards(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public System.DateTime ParseDateUtc(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public int ParseDealerPosition(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public HandHistorySummary ParseFullHandSummary(string handHistory, bool rethrowExceptions = false)
        {
            throw new System.NotSupportedException();
        }

        public GameDescriptor ParseGameDescriptor(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public GameType ParseGameType(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public string ParseHandId(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public Limit ParseLimit(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public int ParseNumPlayers(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public PlayerList ParsePlayers(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public SeatType ParseSeatType(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public string ParseTableName(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        public TableType ParseTableType(string handHistory)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Accepts several layouts and throws when a numeric piece fails int.Parse. If a marker is
        /// present, parsing starts three characters past it. A lone time gets today's local date.
        /// Two parts with matching markers are read as hour:minute and day-month-year. Otherwise
        /// the date splits on '-', or on '/' or '.'. The time splits on ':', or on '.' if there is
        /// no colon.
        /// </summary>
        protected static DateTime ParseHandDate(string value)
        {
            if (value.Contains(Lookup.vfhMRO3Vr2(19188)))
            {
                value = value.Substring(value.IndexOf(Lookup.vfhMRO3Vr2(19188), StringComparison.Ordinal) + 3);
            }

            var parts = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length == 1)
            {
                // With only a time, hours, minutes and seconds come from the single part and the
                // date from DateTime.Now.
                string[] clockParts = parts[0].Split(new[] { ':' });
                int currentYear = DateTime.Now.Year;
                int currentMonth = DateTime.Now.Month;
                return new DateTime(currentYear, currentMonth, DateTime.Now.Day, int.Parse(clockParts[0]), int.Parse(clockParts[1]), int.Parse(clockParts[2]));
            }

            if (parts.Length == 2 && parts[0].Contains(Lookup.vfhMRO3Vr2(4412)) && parts[1].Contains(Lookup.vfhMRO3Vr2(3194)))
            {
                var dayParts = parts[1].Split(new[] { '-' });
                string[] hourParts = parts[0].Split(new[] { ':' });
                return new DateTime(int.Parse(dayParts[2]), int.Parse(dayParts[1]), int.Parse(dayParts[0]), int.Parse(hourParts[0]), int.Parse(hourParts[1]), 0);
            }

            bool dotSeparatedTime = false;
            bool hasDateSeparator = false;
            var dateParts = parts[0].Split(new[] { '-' });
            char dateSeparator = '\0';
            if (parts[0].Contains(Lookup.vfhMRO3Vr2(16852)))
            {
                hasDateSeparator = true;
                dateSeparator = '/';
            }
            if (parts[0].Contains(Lookup.vfhMRO3Vr2(3200)))
            {
                hasDateSeparator = true;
                dateSeparator = '.';
            }
            // With '/' or '.', pieces 0 and 2 are swapped, so the first piece ends up in slot 2.
            // If both tests match, '.' is used.
            if (hasDateSeparator)
            {
                dateParts = parts[0].Split(new[] { dateSeparator });
                string firstPart = dateParts[0];
                string secondPart = dateParts[1];
                dateParts[0] = dateParts[2];
                dateParts[1] = secondPart;
                dateParts[2] = firstPart;
            }

            var timeParts = parts[1].Split(new[] { ':' });
            // A time without ':' is split on '.', which also changes the final slot layout below.
            if (timeParts.Length == 1)
            {
                timeParts = parts[1].Split(new[] { '.' });
                dotSeparatedTime = true;
            }
            int seconds = 0;
            // Seconds are read only when there are three time pieces; otherwise they are zero.
            if (timeParts.Length == 3)
            {
                seconds = int.Parse(timeParts[2]);
            }

            int numericMonth;
            int.TryParse(dateParts[1], out numericMonth);
            // A non-numeric month goes to ParseMonthNumber, with the year taken from slot 2 and
            // the day from slot 0.
            if (numericMonth <= 0)
            {
                return new DateTime(int.Parse(dateParts[2]), ParseMonthNumber(dateParts[1].ToUpper()), int.Parse(dateParts[0]), int.Parse(timeParts[0]), int.Parse(timeParts[1]), seconds);
            }

            // With a colon time, a four-character slot 2 holds the year and slot 0 the day.
            // Otherwise slot 0 holds the year and slot 2 the day.
            if (!dotSeparatedTime)
            {
                if (dateParts[2].Length == 4)
                {
                    return new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]), int.Parse(timeParts[0]), int.Parse(timeParts[1]), seconds);
                }
                return new DateTime(int.Parse(dateParts[0]), int.Parse(dateParts[1]), int.Parse(dateParts[2]), int.Parse(timeParts[0]), int.Parse(timeParts[1]), seconds);
            }

            // With a dot time, the year is in slot 0, the month in slot 2 and the day in slot 1.
            return new DateTime(int.Parse(dateParts[0]), int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(timeParts[0]), int.Parse(timeParts[1]), seconds);
        }

        /// <summary>
        /// Lowercases the value and compares it with two labels per month, except month 5, which
        /// has one. An unknown label throws ArgumentException. The caller passes an uppercased
        /// value, which the lowercasing undoes.
        /// </summary>
        protected static int ParseMonthNumber(string value)
        {
            string tmpValue = value.ToLower();

            if (tmpValue == Lookup.vfhMRO3Vr2(19198) || tmpValue == Lookup.vfhMRO3Vr2(19216))
            {
                return 1;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19226) || tmpValue == Lookup.vfhMRO3Vr2(19246))
            {
                return 2;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19256) || tmpValue == Lookup.vfhMRO3Vr2(19270))
            {
                return 3;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19280) || tmpValue == Lookup.vfhMRO3Vr2(19294))
            {
                return 4;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19304))
            {
                return 5;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19314) || tmpValue == Lookup.vfhMRO3Vr2(19326))
            {
                return 6;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19336) || tmpValue == Lookup.vfhMRO3Vr2(19348))
            {
                return 7;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19358) || tmpValue == Lookup.vfhMRO3Vr2(19374))
            {
                return 8;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19384) || tmpValue == Lookup.vfhMRO3Vr2(19406))
            {
                return 9;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19416) || tmpValue == Lookup.vfhMRO3Vr2(19434))
            {
                return 10;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19444) || tmpValue == Lookup.vfhMRO3Vr2(19464))
            {
                return 11;
            }
            if (tmpValue == Lookup.vfhMRO3Vr2(19474) || tmpValue == Lookup.vfhMRO3Vr2(19494))
            {
                return 12;
            }

            throw new ArgumentException(Lookup.vfhMRO3Vr2(16646) + value);
        }
        #endregion Logic helper
    }
}
