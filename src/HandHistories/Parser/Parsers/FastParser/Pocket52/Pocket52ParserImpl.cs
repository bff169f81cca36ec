/*
 * Turns the text of one poker hand into a HandHistory object and can also split a batch of hand
 * texts apart. ParseFullHandHistory reads the trimmed rows in a single pass and sends each row, by
 * its prefix, to a helper for the hand header, tournament, table, seat or action rows. While it
 * reads, it keeps per-hand state in locals: the button text, the current street, each player's
 * chips committed on this street and the street's highest amount. After the pass, shared utilities
 * compute the bets, the pot and the rake. Player names are then swapped for the nicks read from
 * the seat lines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Entities;
using LeakBuster.Common.Entities;
using LeakBuster.Common.Log;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Linq;

namespace HandHistories.Parser.Parsers.FastParser.Pocket52
{
    public partial class Pocket52ParserImpl : IHandHistoryParser, IHandHistorySummaryParser
    {
        public EnumPokerSites SiteName { get; private set; }
        /// <summary>
        /// This is always true. All parsing state lives in locals of ParseFullHandHistory, and the
        /// instance holds only SiteName, so one parser can serve many threads.
        /// </summary>
        public bool MultiThreadingSupported
        {
            get { return true; }
        }

        public Pocket52ParserImpl()
        {
            this.SiteName = EnumPokerSites.Pocket52;
        }

        public HandHistory ParseFullHandHistory(string handText, string fileName = null, bool rethrowExceptions = false, bool ignoreTooFewPlayersError = false)
        {
            // Null or empty text is rejected before the try block, so this exception escapes even
            // when rethrowExceptions is false.
            if (string.IsNullOrEmpty(handText))
                throw new ArgumentNullException("handText");

            try
            {
                // Splitting on both '\r' and '\n' with empty entries removed handles any
                // line-ending style, and trimming lets every prefix test below match from column
                // zero.
                var rows = handText.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();

                var handHistory = new HandHistory
                {
                    FullHandHistoryText = handText,
                };

                // This holds the text taken from the button row. Seat lines compare their name
                // against it, so the button row has to come before the seat lines. If a seat line
                // is read first, it finds this still empty and no seat gets the button.
                var dealerButtonPlayerPosition = String.Empty;

                var currentStreet = Street.Preflop;

                // This flag stays set for the rest of the hand. It is not reset on street changes.
                // After the first big-blind post, any later big-blind post is recorded as
                // BIG_BLIND_AND_STRADDLE.
                var isAllInAction = false;

                // This maps each action's player name to the total that player has put in on the
                // current street. CalculateBetAndUpdateStreetValues uses it to turn "to" amounts
                // into increments.
                var streetbets = new Dictionary<string, decimal>();

                decimal currentHighestBet = 0;

                foreach (var row in rows)
                {
                    // The order of these tests matters. The "Game Hand #" row builds
                    // GameDescription, which ParseTableInfo requires and ParseTournamentInfo
                    // updates, so it must come before the table and tournament rows.
                    if (row.StartsWithIgnoreCase("Game Hand #"))
                    {
                        ParseHandInfo(row, handHistory);
                    }
                    else if (row.StartsWithIgnoreCase("Tournament #"))
                    {
                        ParseTournamentInfo(row, handHistory);
                    }
                    else if (row.StartsWithIgnoreCase("Table:"))
                    {
                        ParseTableInfo(row, handHistory);
                    }
                    else if (String.IsNullOrEmpty(dealerButtonPlayerPosition) && row.StartsWithIgnoreCase("Seat button number"))
                    {
                        // Only the first button row is used, because the enclosing test skips
                        // later ones once this value is set. An empty result aborts the hand.
                        dealerButtonPlayerPosition = row.TakeBetween("Seat", string.Empty, true);
                        if (String.IsNullOrEmpty(dealerButtonPlayerPosition))
                            throw new DealerPositionException(row, "Parsing dealerButtonPosition failed");
                    }
                    else if (row.StartsWithIgnoreCase("Hand Id"))
                    {
                        var handId = row.TakeBetween("[", string.Empty, true);
                        if (String.IsNullOrEmpty(handId))
                            throw new HandIdException(row, "Parsing handId failed");

                        handHistory.HandId = handId;
                    }
                    else if (row.StartsWithIgnoreCase("Seat") && row.ContainsIgnoreCase(" in chips)"))
                    {
                        ParseSeatLine(row, handHistory, dealerButtonPlayerPosition);
                    }
                    else
                    {
                        // Seat lines carry the stack's " in chips)"; the hero line, which also
                        // starts with "Seat", has none and is read here, not as an action.
                        if (row.StartsWithIgnoreCase("Seat 1:"))
                        {
                            // The hero is looked up under the name players are keyed by during
                            // parsing. A name with no matching player leaves Hero unset, and no
                            // error is raised.
                            var heroNick = row.TakeBetween("Seat 1:", ":", false, true, StringComparison.OrdinalIgnoreCase);
                            var cardString = row.TakeBetween("[", string.Empty, true);
                            if (!String.IsNullOrEmpty(heroNick))
                            {

                                var p = handHistory.Players[heroNick];
                                if (p != null)
                                {
                                    handHistory.Hero = p;
                                    p.HoleCards = HoleCards.FromCards(cardString);
                                }
                            }

                        }
                        else if (row.StartsWithIgnoreCase("*** FLOP"))
                        {
                            // Each street row adds its board cards and moves the street on. It
                            // also clears the per-street commitments and the highest amount, so
                            // the first "to" amount on a new street counts in full.
                            handHistory.CommunityCards.AddCards(CardGroup.Parse(row.TakeBetween("[", string.Empty)));
                            currentStreet = Street.Flop;
                            streetbets.Clear();
                            currentHighestBet = 0;
                        }
                        else if (row.StartsWithIgnoreCase("*** TURN"))
                        {
                            handHistory.CommunityCards.AddCards(CardGroup.Parse(row.TakeBetween("[", string.Empty)));
                            currentStreet = Street.Turn;
                            streetbets.Clear();
                            currentHighestBet = 0;
                        }
                        else if (row.StartsWithIgnoreCase("*** RIVER"))
                        {
                            handHistory.CommunityCards.AddCards(CardGroup.Parse(row.TakeBetween("[", string.Empty)));
                            currentStreet = Street.River;
                            streetbets.Clear();
                            currentHighestBet = 0;
                        }
                        else if (row.StartsWithIgnoreCase("*** FIRST FLOP"))
                        {
                            // The first-run board is created on demand as a single preflop
                            // BoardCards, and cards from these rows are added to run 0. These rows
                            // leave currentStreet and the street totals unchanged.
                            if (handHistory.CommunityCardsMultipleRun == null)
                            {
                                handHistory.CommunityCardsMultipleRun = new BoardCards[] { BoardCards.ForPreflop() };
                            }

                            var cards = row.TakeBetween("[", string.Empty);
                            if (!string.IsNullOrEmpty(cards))
                            {
                                handHistory.CommunityCardsMultipleRun[0].AddCards(CardGroup.Parse(cards));
                            }
                        }
                        else
                        {

                            // Any row not matched above is tried as an action. Rows that
                            // ParseHandAction cannot place come back as null and are skipped.
                            HandAction action = ParseHandAction(row, handHistory,
                                                                                    currentStreet, ref isAllInAction, ref currentHighestBet, streetbets);

                            if ((action != null))
                            {
                                handHistory.HandActions.Add(action);
                            }
                        }
                    }
                }

                // These utilities run while players and actions still use the seat-line names. The
                // rename below comes only after they finish.
                HandHistoryUtils.CalculateBets(handHistory);
                HandHistoryUtils.CalculateUncalledBets(handHistory, false);
                HandHistoryUtils.CalculateTotalPot(handHistory);
                HandHistoryUtils.RemoveSittingOutPlayers(handHistory);
                HandHistoryUtils.CalculateRake(handHistory);


                // Players are keyed during parsing by the text before " (" on the seat line. Here
                // each player's name is replaced with the nick read after " in chips)", and the
                // old-to-new mapping is kept so the actions can be renamed to match.
                var nickNames = new Dictionary<string, string>();
                handHistory.Players.ForEach(player =>
                {
                    nickNames[player.PlayerName] = player.PlayerNick;
                    player.PlayerName = player.PlayerNick;
                    player.PlayerNick = null;
                });
                // An action whose name belongs to no seated player makes this lookup throw a
                // KeyNotFoundException. The catch below turns that into a hand that carries the
                // exception.
                handHistory.HandActions.ForEach(action => action.PlayerName = nickNames[action.PlayerName]);

                if (handHistory.Hero != null)
                {
                    handHistory.HeroName = handHistory.Hero.PlayerName;
                }

                return handHistory;
            }
            catch (Exception ex)
            {
                // The full hand text and the stack trace are logged before any rethrow, so
                // failures can be traced either way.
                LogProvider.Log.Warn(this, string.Format("Error parsing handhistory: {0} Message: {1}sss StackTrace: {2}", handText, ex.Message, ex.StackTrace)); //handText may be large

                if (rethrowExceptions)
                {
                    throw;
                }

                // When exceptions are not rethrown, the caller gets a HandHistory with only
                // Exception set. None of the data parsed so far is kept.
                var handHistory = new HandHistory()
                {
                    Exception = ex
                };
                return handHistory;
            }
        }

        /// <summary>
        /// This does nothing unless the hand row built a tournament descriptor, so the same row is
        /// ignored for cash games.
        /// </summary>
        private void ParseTournamentInfo(string row, HandHistory handHistory)
        {
            if (handHistory.GameDescription.Tournament == null)
            {
                return;
            }

            // "SUPER TURBO" is checked first because it also contains "TURBO". Testing in the
            // other order would turn "SUPER TURBO" into Turbo.
            var tournamentSpeed = row.ContainsIgnoreCase("SUPER TURBO") ?
                TournamentSpeed.SuperTurbo :
                (row.ContainsIgnoreCase("TURBO") ? TournamentSpeed.Turbo :
                    TournamentSpeed.Normal);

            handHistory.GameDescription.Tournament.Speed = tournamentSpeed;

            // The starting stack must be a plain integer. Text that is empty or does not parse
            // leaves StartingStack as it was, without an error.
            var chipsString = row.TakeBetween("Tournament Chips:", "Buy-In Trny:", false, false, StringComparison.OrdinalIgnoreCase);
            int chips;
            if (!String.IsNullOrEmpty(chipsString))
            {
                if (Int32.TryParse(chipsString, out chips))
                {
                    handHistory.GameDescription.Tournament.StartingStack = chips;
                }
            }

            // The start time is read as UTC on the strength of the "GMT" marker. The format uses
            // the 24-hour "HH"; text that does not parse leaves the date unset.
            var dateString = row.TakeBetween("Start Time:", "GMT", true, false, StringComparison.OrdinalIgnoreCase);
            DateTime startDate;
            if (!String.IsNullOrEmpty(dateString))
            {
                if (DateTime.TryParseExact(dateString, "yyyy/MM/dd HH:mm:ss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
                {
                    handHistory.GameDescription.Tournament.StartDate = DateTime.SpecifyKind(startDate, DateTimeKind.Utc);
                }
            }

        }

        public IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            return ParserUtils.SplitUpMultipleHands(rawHandHistories);
        }

        /// <summary>
        /// This reads the hand row. It sets the game type, the UTC hand date, the limit, and for
        /// tournaments the descriptor and format, then replaces GameDescription with a new
        /// descriptor. Any missing or bad part throws and aborts the hand.
        /// </summary>
        private void ParseHandInfo(string firstRow, HandHistory handHistory)
        {
            var gameType = ParseGameType(firstRow);
            var format = PokerFormat.CashGame;

            // The date is the text between "- " and "]}". If no such span exists, the hand is
            // rejected before any format check.
            var dateString = firstRow.TakeBetween("- ", "]}", true, false, StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(dateString))
            {
                throw new ParseHandDateException(firstRow, "Parsing handDate string failed");
            }

            DateTime handDate;
            // The same 24-hour "HH" pattern applies here. A failed parse aborts the whole hand,
            // unlike the optional tournament start time.
            if (!DateTime.TryParseExact(dateString, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture,
                                    DateTimeStyles.None, out handDate))
            {
                throw new ParseHandDateException(firstRow, "Parsing handDate failed");
            }
            handHistory.DateOfHandUtc = DateTime.SpecifyKind(handDate, DateTimeKind.Utc);


            var blindString = firstRow.TakeBetween("Blind", ")", true);
            if (string.IsNullOrEmpty(blindString))
            {
                throw new LimitException(firstRow, "Parsing blind string failed");
            }

            // The ante is optional. If it is absent, ante stays 0 and the limit is built without
            // an ante. If ante text is present but not a number, the hand fails.
            var anteString = blindString.TakeBetween("Ante", string.Empty, false, false, StringComparison.OrdinalIgnoreCase);

            decimal ante = 0;
            if (!string.IsNullOrEmpty(anteString)
                && !ParserUtils.TryParseMoney(anteString, out ante))
            {
                throw new LimitException(firstRow, "Parsing ante failed");
            }

            // When an ante is present, the blinds are the part of the blind text before "(".
            // Otherwise the whole blind text is used.
            var blindsString = !string.IsNullOrEmpty(anteString) ? blindString.TakeBetween(string.Empty, "(") : blindString;
            if (string.IsNullOrEmpty(blindsString))
            {
                throw new LimitException(firstRow, "Parsing blinds string failed");
            }

            // Exactly two parts are required. For example, "10/20" gives a small blind of 10 and a
            // big blind of 20, while "10/20/40" or a single number throws.
            var blinds = blindsString.Split(new[] { '/' });
            if (blinds.Length != 2)
            {
                throw new LimitException(firstRow, "Invalid blinds string " + blindsString);
            }

            decimal smallBlind;
            if (!ParserUtils.TryParseMoney(blinds[0], out smallBlind))
            {
                throw new LimitException(firstRow, "Parse small blind failed " + blinds[0]);
            }

            decimal bigBlind;
            if (!ParserUtils.TryParseMoney(blinds[1], out bigBlind))
            {
                throw new LimitException(firstRow, "Parse big blind failed " + blinds[1]);
            }


            // Cash limits are built in INR, and the ante flag is set only when a positive ante was
            // parsed.
            var limit = Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, Currency.INR, (ante > 0), ante);

            TournamentDescriptor tournamentDescriptor = null;

            // Any hand row containing "Tournament" is treated as a tournament. It then needs a
            // tournament id and a buy-in, or the hand fails.
            if (firstRow.ContainsIgnoreCase("Tournament"))
            {
                var tournamentId = firstRow.TakeBetween("Tournament #", ",");
                if (string.IsNullOrEmpty(tournamentId))
                {
                    throw new TournamentIdException(firstRow, "Parsing tournamentId string failed");
                }

                // The tournament name is the text between "Game Hand #" and "OMHE". If that span
                // is missing, the name is left empty and no error is raised.
                var tournamentName = firstRow.TakeBetween("Game Hand #", "OMHE", false, false, StringComparison.OrdinalIgnoreCase);
                var store = firstRow.TakeBetween("Buy-In Trny:", "Table", false, false, StringComparison.OrdinalIgnoreCase);

                if (string.IsNullOrEmpty(store))
                {
                    throw new BuyinException(firstRow, "Parsing buyin string failed");
                }

                decimal total;
                if (!ParserUtils.TryParseMoney(store, out total))
                {
                    throw new BuyinException(firstRow, "Invalid buyin string " + store);
                }

                // The buy-in total is split as cost plus ten percent. For example, a total of 110
                // gives a cost of 100 and a rake of 10.
                decimal cost = total / 1.1m;
                decimal rake = total - cost;
                var buyin = Buyin.FromBuyinRake(cost, rake, Currency.INR, false);

                tournamentDescriptor = new TournamentDescriptor()
                {
                    TournamentId = tournamentId,
                    BuyIn = buyin,
                    TournamentName = tournamentName,
                    TournamentsTags = TournamentsTags.MTT,
                };
                format = PokerFormat.Tournament;
                // In tournaments the blinds are counted in chips, while the buy-in stays in INR.
                // The tag is always MTT.
                limit.Currency = Currency.Chips;
            }

            var gameDescriptor = new GameDescriptor(
                format,
                SiteName,
                gameType,
                limit,
                TableType.FromTableTypeDescriptions(TableTypeDescription.Regular),
                SeatType.AllSeatType(),
                tournamentDescriptor
            );

            handHistory.GameDescription = gameDescriptor;
        }

        /// <summary>
        /// This adds one player from a seat line. The player is keyed by the text between ": " and
        /// " (", and the nick after " in chips)" is stored for the final rename. This seat also
        /// takes the button when its name equals the button text.
        /// </summary>
        private void ParseSeatLine(string row, HandHistory handHistory, string buttonPosition)
        {
            var seatNo = row.TakeBetween("Seat", ":", false, false, StringComparison.OrdinalIgnoreCase);
            // A seat number that is missing or not an integer aborts the hand.
            if (String.IsNullOrEmpty(seatNo))
            {
                throw new SeatTypeException(row, "Parsing dealerButtonPosition string failed");
            }

            int seatNumber;
            if (!int.TryParse(seatNo, out seatNumber))
            {
                throw new SeatTypeException(row, "Parsing seatNumber failed. value = " + seatNo);
            }

            var nickname = row.TakeBetween(": ", " (");

            if (string.IsNullOrEmpty(nickname))
            {
                throw new SeatTypeException(row, "Parsing nickname failed");
            }

            if (nickname == buttonPosition)
            {
                handHistory.DealerButtonPosition = seatNumber;
            }

            // The nick is taken after the " in chips)" marker that closes the stack text.
            var playerName = row.TakeBetween(" in chips)", ")", false, true);
            // The stack text uses the same delimiters as the name, with the extra flag passed to
            // TakeBetween. It must parse as money or the hand fails.
            var stackString = row.TakeBetween(": ", " (", true);
            if (string.IsNullOrEmpty(stackString))
            {
                throw new SeatTypeException(row, "Parsing playerName failed");
            }

            decimal stackValue;
            if (!ParserUtils.TryParseMoney(stackString, out stackValue))
            {
                throw new SeatTypeException(row, "Parsing valueChips failed. value = " + stackString);
            }

            var player = new Player(nickname, stackValue, seatNumber)
            {
                PlayerNick = playerName
            };

            handHistory.Players.Add(player);
        }

        /// <summary>
        /// This reads the table name and maximum seat count. The name is stored before
        /// GameDescription is checked, so TableName is set even when the check throws.
        /// </summary>
        private void ParseTableInfo(string row, HandHistory handHistory)
        {
            var tableName = row.TakeBetween("Table:", "(", false, true);
            if (String.IsNullOrEmpty(tableName))
            {
                throw new TableNameException(row, "Parsing tableName string failed");
            }

            handHistory.TableName = tableName;

            // The maximum seat count is the integer between "(" and "-". For example, "6" gives
            // SeatType.FromMaxPlayers(6).
            var maxPlayersString = row.TakeBetween("(", "-", true);
            if (String.IsNullOrEmpty(maxPlayersString))
            {
                throw new SeatTypeException(row, "Parsing maxPlayersString failed");
            }

            int maxPlayer;
            if (!int.TryParse(maxPlayersString, out maxPlayer))
            {
                throw new SeatTypeException(row, "Parsing maxPlayer failed. value = " + maxPlayersString);
            }

            if (handHistory.GameDescription == null)
            {
                throw new InvalidHandException(row, "Missing Game Declaration");
            }

            handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(maxPlayer);
            // The identifier is the table name with every "Max Zoom" and ")" removed.
            handHistory.GameDescription.Identifier = tableName.Replace("Max Zoom", String.Empty).Replace(")", String.Empty);
        }

        /// <summary>
        /// This turns one action row into a HandAction, or returns null when the row is not a
        /// counted action. It reads the verb's first letter, plus a check letter at a fixed offset.
        /// Chip amounts are turned from street totals into increments and added to the player's
        /// StartingStack. Wins are taken off StartingStack and added to Win.
        /// </summary>
        private HandAction ParseHandAction(string row, HandHistory handHistory,
            Street currentStreet, ref bool isAllInAction, ref decimal currentHighestBet,  Dictionary<string, decimal> streetbets)
        {
            // A row with no colon, or with a colon in the first position, has no player name and
            // is ignored.
            var indexOfColon = row.IndexOf(":");
            if (indexOfColon < 1)
                return null;

            var playerName = row.Substring(0, indexOfColon);

            // A first entry of zero for the player lets the "to" arithmetic below treat the first
            // action on a street as a full contribution.
            if (!streetbets.ContainsKey(playerName))
            {
                streetbets[playerName] = 0;
            }

            // The verb starts two characters after the colon, past ": ". Its first letter selects
            // the case below.
            var fixedRowIndex = indexOfColon + 2;
            var charToMatch = Char.ToLowerInvariant(row[fixedRowIndex]);
            decimal value = 0;
            var action = HandActionType.UNKNOWN;
            bool isAllIn = false;

            switch (charToMatch)
            {
                case 'p':   //posts
                    // The letter seven places after the verb's first letter chooses ante ('a'),
                    // small blind ('s') or big blind ('b'). Any other letter makes the row return
                    // null.
                    var fixedRowIndexForP = fixedRowIndex + 7;
                    if (Char.ToLowerInvariant(row[fixedRowIndexForP]) == 'a')
                    {
                        action = HandActionType.ANTE;
                    }
                    else if (Char.ToLowerInvariant(row[fixedRowIndexForP]) == 's')
                    {
                        action = HandActionType.SMALL_BLIND;
                    }
                    else if (Char.ToLowerInvariant(row[fixedRowIndexForP]) == 'b')
                    {
                        action = isAllInAction ? HandActionType.BIG_BLIND_AND_STRADDLE : HandActionType.BIG_BLIND;
                        isAllInAction = true;
                    }

                    if (action == HandActionType.UNKNOWN)
                    {
                        return null;
                    }

                    value = ParseHandActionMoney(row);

                    // Blind posts set the player's street total to the posted amount and can raise
                    // the street high. Antes are left out of both, so they do not reduce later
                    // call increments.
                    if (action != HandActionType.ANTE)
                    {
                        streetbets[playerName] = value;

                        if (value > currentHighestBet)
                        {
                            currentHighestBet = value;
                        }
                    }

                    break;

                case 'c':
                    // A 'c' verb counts only as a check when its next letter is 'h'. Other 'c'
                    // verbs return null.
                    if (Char.ToLowerInvariant(row[fixedRowIndex + 1]) != 'h')
                    {
                        return null;
                    }
                    action = HandActionType.CHECK;
                    break;

                case 'h':
                    // An 'h' verb is a call only if the letter six places on is 'l'.
                    if (Char.ToLowerInvariant(row[fixedRowIndex + 6]) != 'l')
                    {
                        return null;
                    }
                    action = HandActionType.CALL;
                    var callTo = ParseHandActionMoney(row);
                    // For example, a player who posted 10 and calls to 50 is charged 40, and the
                    // street total becomes 50.
                    value = CalculateBetAndUpdateStreetValues(playerName, callTo, ref currentHighestBet, streetbets);
                    break;

                case 'f':
                    action = HandActionType.FOLD;
                    break;

                case 'b':
                    action = HandActionType.BET;
                    // A bet is marked all-in when the letter five places after the verb's start is
                    // 'a'. For raises the offset is seven.
                    if (Char.ToLowerInvariant(row[fixedRowIndex + 5]) == 'a')
                    {
                        isAllIn = true;
                    }
                    var betTo = ParseHandActionMoney(row);
                    value = CalculateBetAndUpdateStreetValues(playerName, betTo, ref currentHighestBet, streetbets);
                    break;

                case 'r':
                    action = HandActionType.RAISE;
                    if (Char.ToLowerInvariant(row[fixedRowIndex + 7]) == 'a')
                    {
                        isAllIn = true;
                    }
                    var raiseTo = ParseHandActionMoney(row);
                    value = CalculateBetAndUpdateStreetValues(playerName, raiseTo, ref currentHighestBet, streetbets);
                    break;
                case 'm':
                    var amtAction = ParseHandActionMoney(row);
                    // The amount is compared with the street high before it is updated. For
                    // example, with a high of 50, a "to" amount of 80 is a BET and 50 is a CALL.
                    // This case is always recorded as all-in.
                    action = amtAction > currentHighestBet ? HandActionType.BET : HandActionType.CALL;
                    value = CalculateBetAndUpdateStreetValues(playerName, amtAction, ref currentHighestBet, streetbets);
                    isAllIn = true;
                    break;

                case 'w': //wins
                    var amount = ParseHandActionMoney(row);
                    var playerWin = handHistory.Players[playerName];
                    if (playerWin == null)
                    {
                        throw new HandActionException(row, "Failed to get player " + playerName + " from player list");
                    }

                    // Winnings are subtracted from StartingStack and added to Win. The early
                    // return skips the chip-adding step below.
                    playerWin.StartingStack = playerWin.StartingStack - amount;
                    playerWin.Win = playerWin.Win + amount;

                    return new WinningsAction(playerName, HandActionType.WINS, amount, 0 , 0);

                case 's'://show hand
                    // A show row only sets the player's hole cards and then returns null, so no
                    // action is recorded for it.
                    if (Char.ToLowerInvariant(row[fixedRowIndex + 3]) != 'w')
                    {
                        return null;
                    }

                    var playerShow = handHistory.Players[playerName];
                    if (playerShow == null)
                    {
                        throw new HandActionException(row, "Failed to get player " + playerName + " from player list");
                    }

                    var shownHandString = row.TakeBetween("[", string.Empty, true);
                    if (!String.IsNullOrEmpty(shownHandString))
                    {
                        playerShow.HoleCards = HoleCards.FromCards(shownHandString);
                    }

                    //showed hand doesnt include win values
                    return null;
                default:
                    return null;
            }

            // Only positive increments change StartingStack. Checks, folds and zero-sized calls
            // leave it as it is.
            if (value > 0)
            {
                var player = handHistory.Players[playerName];
                if (player == null)
                {
                    throw new HandActionException(row, "Failed to get player " + playerName + " from player list");
                }

                player.StartingStack = player.StartingStack + value;
            }

            HandAction handAction;
            if (isAllIn)
            {
                // All-in actions are flagged as aggressive only for raises and bets, including an
                // all-in that is classed as BET above.
                handAction = new AllInAction(playerName, value, currentStreet, (action == HandActionType.RAISE || action == HandActionType.BET), action, 0);
            }
            else
            {
                handAction = new HandAction(playerName, action, value, currentStreet, false, 0);
            }
            return handAction;
        }

        /// <summary>
        /// This reads the action amount as the trimmed text from "[" after removing "terminated by
        /// ". If it does not parse as money, the whole hand fails.
        /// </summary>
        private decimal ParseHandActionMoney(string row)
        {
            var removed = row.Replace("terminated by ", String.Empty);
            var valueInChips = removed.TakeBetween("[", "", true);
            if (valueInChips != null) valueInChips = valueInChips.Trim();
            decimal money;
            if (!ParserUtils.TryParseMoney(valueInChips, out money))
                throw new HandActionException(row, "TryParseMoney failed for handAction in " + valueInChips);
            return money;
        }

        /// <summary>
        /// This turns a "to" amount into the chips added now and records the new street total. The
        /// player must already have an entry in streetBets, which ParseHandAction adds, or the
        /// lookup throws.
        /// </summary>
        private decimal CalculateBetAndUpdateStreetValues(string playerName, decimal callTo, ref decimal currentHighestBet, Dictionary<string, decimal> streetBets)
        {
            // For example, a player who has put in 20 and raises to 60 adds 40, and their street
            // total becomes 60. A "to" amount below the current total gives a negative result.
            var bet = callTo - streetBets[playerName];
            streetBets[playerName] = callTo;

            // The street high only ever rises here. It is reset to zero when the street changes,
            // along with streetbets.
            if (callTo > currentHighestBet)
            {
                currentHighestBet = callTo;
            }
            return bet;
        }

        /// <summary>
        /// The tests run in the order shown and the first match wins. Text with none of the three
        /// markers throws, which aborts the hand from ParseHandInfo.
        /// </summary>
        public GameType ParseGameType(string handText)
        {
            if (handText.ContainsIgnoreCase("Hold'em No Limit"))
            {
                return GameType.NoLimitHoldem;
            }
            else if (handText.ContainsIgnoreCase("Pot Limit Omaha"))
            {
                return GameType.PotLimitOmaha;
            }
            else if (handText.ContainsIgnoreCase("5 Card Omaha Hi"))
            {
                return GameType.FiveCardPotLimitOmaha;
            }

            throw new UnrecognizedGameTypeException(handText, "Unrecognized gameType on handText: " + handText);
        }
    }
}
