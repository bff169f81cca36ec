using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Common.Entities;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Linq;
using LeakBuster.Entities;
using HandHistories.Parser.Parsers.Base;
using Currency = HandHistories.Objects.GameDescription.Currency;

namespace PartyPoker.Parsing
{
    internal sealed class PartyPokerParser : HandHistoryParserBase
    {
        /// <summary>
        /// en-US rules let every decimal.Parse here accept comma group separators and a dot decimal
        /// point, as in "1,250.50".
        /// </summary>
        private readonly CultureInfo culture;
        /// <summary>
        /// Shared by all instances; the static constructor sets it up before any instance
        /// constructor runs, so the constructor's write to it never sees null.
        /// </summary>
        private static readonly NumberFormatInfo numberFormat;
        private readonly Currency currency;
        private readonly EnumPokerSites siteName;
        public override bool SupportsTournaments()
        {
            return true;
        }

        public override bool SupportsSummaryParsing()
        {
            return true;
        }

        public override bool SupportsReplayHands()
        {
            return true;
        }

        public override bool SupportsMultipleTables()
        {
            return true;
        }

        public Currency GetCurrency()
        {
            return currency;
        }

        public override EnumPokerSites SiteName => siteName;

        public static bool IsValidHistoryText(string handText)
        {
            // Only the first hand of the text is checked for the header.
            return !string.IsNullOrEmpty(handText) && ParserUtils.GetFirstHand(handText).Contains("PartyPoker Hand History for Game ");
        }

        public PartyPokerParser(EnumPokerSites site = EnumPokerSites.PartyPoker)
        {
            culture = new CultureInfo("en-us");
            siteName = site;
            numberFormat.CurrencySymbol = "$";
            currency = Currency.USD;
        }

        public override bool IsValidOrCanceledHand(string[] handLines, out bool isCancelled)
        {
            isCancelled = false;
            // A hand is accepted when any line starts with the header; isCancelled is always
            // reported false.
            return !string.IsNullOrEmpty(handLines.FirstOrDefault(PredicateCache.Instance.IsHandStart));
        }

        protected override BoardCards ParseCommunityCards(string[] handLines)
        {
            // Only a line starting with "Flop [" is used; with none found the board is empty.
            string boardLine = handLines.FirstOrDefault(PredicateCache.Instance.IsBoardLine);
            if (string.IsNullOrEmpty(boardLine))
            {
                return BoardCards.FromCards(string.Empty);
            }

            return BoardCards.FromCards(boardLine.TakeBetween("[", "]"));
        }

        protected override BoardCards[] ParseSplitBoards(string[] handLines, BoardCards board)
        {
            BoardCardFilter filter = new BoardCardFilter();
            filter.Board = board;
            // The result is one extra board made of the bracketed cards on the first "Dealt to "
            // line, minus any card already on the main board; with no such line the result is
            // null.
            string dealtLine = handLines.FirstOrDefault(PredicateCache.Instance.IsHoleCardsLine);
            if (!string.IsNullOrEmpty(dealtLine))
            {
                List<BoardCards> boards = new List<BoardCards>();
                BoardCards dealtCards = BoardCards.FromCards(dealtLine.TakeBetween("[", "]"));
                boards.Add(
                    BoardCards.FromCards(
                        string.Join("", dealtCards.Where(filter.IsNotOnBoard))));
                return boards.ToArray();
            }

            return null;
        }

        protected override DateTime ParseDateUtc(string[] handLines)
        {
            // Takes the text after the first dash on line 1, removes the "ET" marker and parses it
            // in a fixed format before converting from Eastern time to UTC.
            return NormalizationHelpers.TimeZoneHelper.ConvertToUtc(DateTime.ParseExact(handLines[1].TakeBetween("-", "").Replace(" ET", "").Replace("ET", ""),
                       "yyyy/MM/dd - HH:mm:ss", CultureInfo.InvariantCulture), TimeZones.TimeZoneName.EST);
        }

        protected override int ParseDealerPosition(string[] handLines)
        {
            // For a line such as "Seat #3 is the button" the text between "#" and " is the button"
            // gives 3; non-numeric text makes int.Parse throw.
            return int.Parse(handLines[2].TakeBetween("#", " is the button"));
        }

        protected override GameType ParseGameType(string[] handLines)
        {
            // Hold'em is tested before Omaha, and within each variant No Limit, then Fixed Limit,
            // then Pot Limit. Any other combination reaches the throw below.
            bool isHoldem = handLines[1].Contains("Hold'em");
            bool isOmaha = handLines[1].Contains("Omaha");
            bool isNoLimit = handLines[1].Contains("No Limit");
            bool isFixedLimit = handLines[1].Contains("Fixed Limit");
            bool isPotLimit = handLines[1].Contains("Pot Limit");
            if (isHoldem)
            {
                if (isNoLimit)
                {
                    return GameType.NoLimitHoldem;
                }

                if (isFixedLimit)
                {
                    return GameType.FixedLimitHoldem;
                }

                if (isPotLimit)
                {
                    return GameType.PotLimitHoldem;
                }
            }

            if (isOmaha)
            {
                if (isNoLimit)
                {
                    return GameType.NoLimitOmaha;
                }

                if (isFixedLimit)
                {
                    return GameType.FixedLimitOmaha;
                }

                if (isPotLimit)
                {
                    return GameType.PotLimitOmaha;
                }
            }

            throw new UnrecognizedGameTypeException(handLines[0], "PartyPokerFastParser::ParseGameType");
        }

        protected override List<HandAction> ParseActions(string[] handLines, GameType gameType = GameType.Unknown)
        {
            ActionBuilder builder = new ActionBuilder();
            builder.parser = this;
            builder.actions = new List<HandAction>();
            // Counting starts at 1 so that AddAction skips the first four lines, which hold the
            // header data.
            builder.actionIndex = 1;
            builder.street = Street.Preflop;
            builder.lastAction = null;
            builder.previousAction = null;
            handLines.ForEach(builder.AddAction);
            return builder.actions;
        }

        private HandAction ParseAction(string line, ref Street street)
        {
            // The order of these tests decides ties: a line holding both " raises " and " calls "
            // becomes a raise. Street markers are only looked at when no action matched.
            if (line.Contains(" antes "))
            {
                return CreateAction(line, 0, 3, HandActionType.ANTE,
                    street);
            }

            if (line.Contains(" posts the small blind "))
            {
                return CreateAction(line, 0, 5,
                    HandActionType.SMALL_BLIND, street);
            }

            if (line.Contains(" posted a no-show violation "))
            {
                return CreateAction(line, 0, 6,
                    HandActionType.POSTS, street);
            }

            if (line.Contains(" posts the big blind "))
            {
                return CreateAction(line, 0, 5, HandActionType.BIG_BLIND,
                    street);
            }

            if (line.Contains(" folds"))
            {
                // An amount index of -1 means the action carries no amount and gets zero.
                return CreateAction(line, 0, -1, HandActionType.FOLD,
                    street);
            }

            if (line.Contains(" raises "))
            {
                return CreateAction(line, 0, 2,
                    HandActionType.RAISE, street);
            }

            if (line.Contains(" bets "))
            {
                return CreateAction(line, 0, 2,
                    HandActionType.BET, street);
            }

            if (line.Contains(" calls "))
            {
                return CreateAction(line, 0, 2,
                    HandActionType.CALL, street);
            }

            if (line.Contains(" checks"))
            {
                return CreateAction(line, 0, -1,
                    HandActionType.CHECK, street);
            }

            if (line.Contains(" is all-In "))
            {
                return CreateAction(line, 0, -1,
                    HandActionType.ALL_IN, street);
            }

            // A line mentioning both " Hand " and " Ticket " is read as a win, with the amount
            // taken from the seventh word.
            if (line.Contains(" Hand ") && line.Contains(" Ticket "))
            {
                return CreateAction(line, 0, 6,
                    HandActionType.WINS, street);
            }

            if (line.Contains(" has disconnected "))
            {
                return CreateAction(line, 0, -1,
                    HandActionType.DISCONNECTED, street);
            }

            // Street changes travel back to the caller through the ref parameter. The method still
            // returns null here, so no action is added for these lines.
            if (line.Contains(" Flop "))
            {
                street = Street.Flop;
            }

            if (line.Contains(" Turn "))
            {
                street = Street.Turn;
            }

            if (line.Contains(" River "))
            {
                street = Street.River;
            }

            if (line.Contains(" Showdown "))
            {
                street = Street.Summary;
            }

            return null;
        }

        private HandAction CreateAction(string line, int nameIndex, int amountIndex, HandActionType actionType,
            Street street)
        {
            // Splits at each whitespace character followed by an even number of single quotes.
            // Text inside a quoted pair stays one word, so a quoted name with spaces keeps index
            // 0.
            string[] words = Regex.Split(line, "\\s(?=(?:[^']*'[^']*')*[^']*$)");
            string playerName = words[nameIndex];
            // An amount index of -1 marks actions with no amount, which get zero; otherwise the
            // first number, with any group commas and up to two decimals, is taken from that word.
            decimal amount = amountIndex == -1
                ? decimal.Zero
                : decimal.Parse(Regex.Match(words[amountIndex], "\\d+(,\\d{3})*(\\.+\\d{1,2})?").Value,
                    culture);
            // Wins get a WinningsAction with fixed extra arguments 1 and 0; all-ins start as
            // non-raise AllInActions, which ActionBuilder later fills in from the preceding
            // action.
            switch (actionType)
            {
                case HandActionType.WINS:
                    return new WinningsAction(playerName, actionType, amount, 1, 0);
                case HandActionType.ALL_IN:
                    return new AllInAction(playerName, amount, street, false);
                default:
                    return new HandAction(playerName, actionType, amount, street);
            }
        }

        protected override void PostProcessSummary(string[] handLines, HandHistorySummary summary, string handText)
        {
            // Rake is only calculated for a full HandHistory; a plain summary is returned
            // untouched.
            if (!(summary is HandHistory handHistory))
            {
                return;
            }

            HandHistoryUtils.CalculateRake(handHistory);
        }

        protected override string ParseHandId(string[] handLines)
        {
            // A missing "Hand Id: " or " (" leaves the text empty and raises HandIdException
            // rather than returning an empty id.
            string handId = handLines[0].TakeBetween("Hand Id: ", " (");
            if (string.IsNullOrEmpty(handId))
            {
                throw new HandIdException(handLines[0], "Unable to parse HandId");
            }

            return handId;
        }

        protected override string GetHeroName(string[] handLines, PlayerList players)
        {
            // Matches the name that PredicateCache.IsUnnamedPlayer and IsDealtCardsLine look for.
            return "Hero";
        }

        protected override Limit ParseLimit(string[] handLines)
        {
            // Stakes come from the parenthesised part of line 1; the first number is the small
            // blind and the second the big blind.
            string stakes = Regex.Match(handLines[1], "\\(.+\\)").Value.Trim();
            return Limit.FromSmallBlindBigBlind(decimal.Parse(Regex.Match(stakes, "\\d+(,\\d{3})*(\\.\\d+)?").Value, culture),
                decimal.Parse(Regex.Match(stakes, "\\d+(,\\d{3})*(\\.\\d+)?").NextMatch().Value, culture), Currency.USD, false);
        }

        protected override PlayerList ParsePlayers(string[] handLines)
        {
            PlayerBuilder builder = new PlayerBuilder();
            builder.parser = this;
            builder.players = new PlayerList();
            handLines.Where(PredicateCache.Instance.MatchesSeatLine).ForEach(builder.AddSeat);
            for (int index = handLines.Length - 1; index > 0; index--)
            {
                string line = handLines[index];
                if (line.ContainsIgnoreCase("*** SUMMARY ***"))
                {
                    break;
                }

                if (line.ContainsIgnoreCase(" Hand ") ||
                    line.ContainsIgnoreCase(" Ticket "))
                {
                    string cards = line.TakeBetween("[", "]");
                    if (!string.IsNullOrEmpty(cards))
                    {
                        // The player name is the text before " Hand"; a name not in the seat list
                        // yields no player and is skipped.
                        string playerName = line.TakeBetween("", " Hand");
                        Player player = builder.players[playerName];
                        if (player != null && player.HoleCards == null)
                        {
                            player.HoleCards = HoleCards.FromCards(cards.Trim(), false);
                        }
                    }
                }
            }

            // Requires a seat named "Hero". Its cards come from the reveal lines above, or failing
            // that from the "Dealt to Hero [" line.
            Player hero = builder.players.FirstOrDefault(PredicateCache.Instance.IsUnnamedPlayer);
            if (hero.HoleCards == null)
            {
                hero.HoleCards =
                    HoleCards.FromCards(
                        handLines.FirstOrDefault(PredicateCache.Instance.IsDealtCardsLine).TakeBetween("[", "]"), false);
            }

            return builder.players;
        }

        protected override PokerFormat ParsePokerFormat(string[] handLines)
        {
            if (!handLines[1].Contains(" Tournament "))
            {
                return PokerFormat.CashGame;
            }

            return PokerFormat.Tournament;
        }

        protected override SeatType ParseSeatType(string[] handLines)
        {
            return SeatType.FromMaxPlayers(int.Parse(Regex.Match(handLines[3], "\\d+").Value), false);
        }

        protected override string ParseTableName(string[] handLines)
        {
            // Matches words made of characters other than whitespace and "#" that start after
            // whitespace or at line start and end before whitespace, "#" or line end. In "Table 12
            // #4", "Table" and "12" match but "4" does not, so two matches return "Table". Three
            // matches return the middle one; any other count gives an empty name.
            MatchCollection matches = Regex.Matches(handLines[2], "(?<=\\s|^)[^\\s#]+(?=[\\s#]|$)");
            if (matches.Count == 2)
            {
                return matches[0].Value;
            }

            if (matches.Count == 3)
            {
                return matches[1].Value;
            }

            return string.Empty;
        }

        protected override TableType ParseTableType(string[] handLines)
        {
            return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
        }

        protected override TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
        {
            // The buy-in text between "Type: " and ") (" yields the buy-in after "$" up to "(" and
            // the rake after ") + ". Both are parsed with en-US rules, so unparsable text throws.
            string buyinText = handLines[1].TakeBetween("Type: ", ") (");
            string tournamentId = handLines[1].TakeBetween("#", ") (");
            TournamentDescriptor descriptor = new TournamentDescriptor()
            {
                TournamentName = "Party Poker " + tournamentId,
                TournamentId = tournamentId,
                Speed = ParserUtils.ParseTournamentSpeed(handLines[1]),
                BuyIn = Buyin.FromBuyinRake(decimal.Parse(buyinText.TakeBetween("$", "("), culture),
                    decimal.Parse(buyinText.TakeBetween(") + ", ""), culture), Currency.USD, false)
            };
            if (handLines[1].ContainsIgnoreCase("turbo"))
            {
                descriptor.TournamentsTags = TournamentsTags.MTT;
            }

            return descriptor;
        }

        public override HandHistory ParseFullHandHistory(string handText, string path = null, bool rethrowExceptions = false,
            bool quickParse = false)
        {
            ActionNumbering numbering = new ActionNumbering();
            HandHistory handHistory = base.ParseFullHandHistory(handText, path, rethrowExceptions, quickParse);
            // Numbers follow list order, starting at 1, and are assigned after the base parse has
            // produced the full action list.
            numbering.nextActionNumber = 1;
            handHistory.HandActions.ForEach(numbering.AssignActionNumber);
            return handHistory;
        }

        static PartyPokerParser()
        {
            numberFormat = new NumberFormatInfo
            {
                NegativeSign = "-",
                CurrencyDecimalSeparator = ".",
                CurrencyGroupSeparator = ",",
                CurrencySymbol = "$"
            };
        }

        /// <summary>
        /// Holds the board so that IsNotOnBoard can serve as a Where predicate over the dealt
        /// cards.
        /// </summary>
        private sealed class BoardCardFilter
        {
            public BoardCards Board;

            internal bool IsNotOnBoard(Card card)
            {
                return !Board.Contains(card);
            }
        }
        /// <summary>
        /// One shared instance whose methods are handed to LINQ calls as predicates.
        /// </summary>
        private sealed class PredicateCache
        {
            public static readonly PredicateCache Instance;
            static PredicateCache()
            {
                Instance = new PredicateCache();
            }

            internal bool IsHandStart(string line)
            {
                return line.StartsWith("PartyPoker Hand History for Game ");
            }

            internal bool IsBoardLine(string line)
            {
                return line.StartsWith("Flop [") || line.StartsWith("Flop [");
            }

            internal bool IsHoleCardsLine(string line)
            {
                return line.StartsWith("Dealt to ");
            }

            internal bool MatchesSeatLine(string line)
            {
                // A seat line is "Seat", whitespace, digits, a colon, a space, and at least one
                // more character.
                return Regex.IsMatch(line, "^Seat\\s+\\d+: .+$");
            }

            internal bool IsUnnamedPlayer(Player player)
            {
                return "Hero" == player.PlayerName;
            }

            internal bool IsDealtCardsLine(string line)
            {
                return line.StartsWith("Dealt to Hero [");
            }
        }
        private sealed class ActionBuilder
        {
            public int actionIndex;
            public HandAction previousAction;
            public HandAction lastAction;
            public PartyPokerParser parser;
            public Street street;
            public List<HandAction> actions;

            internal void AddAction(string line)
            {
                int index = actionIndex;
                actionIndex = index + 1;
                if (index > 4)
                {
                    previousAction = lastAction;
                    lastAction = parser.ParseAction(line, ref street);
                    if (lastAction != null)
                    {
                        // An all-in line replaces the action parsed from the line just before it.
                        // The earlier action is removed and its amount and type move onto the
                        // all-in, which counts as a raise all-in only when that action was a
                        // raise. When the line before yielded no action, the all-in is not added.
                        if (lastAction.HandActionType == HandActionType.ALL_IN)
                        {
                            if (previousAction != null)
                            {
                                actions.Remove(previousAction);
                                AllInAction allIn = (AllInAction)lastAction;
                                allIn.Amount = previousAction.Amount;
                                allIn.SourceActionType = previousAction.HandActionType;
                                allIn.IsRaiseAllIn =
                                    previousAction.HandActionType == HandActionType.RAISE;
                                actions.Add(allIn);
                                return;
                            }
                        }
                        else
                        {
                            actions.Add(lastAction);
                        }
                    }
                }
            }
        }
        private sealed class PlayerBuilder
        {
            public PartyPokerParser parser;
            public PlayerList players;

            internal void AddSeat(string line)
            {
                Player player = new Player();
                // Uses the same quote-aware split as CreateAction, so the seat, name and stack
                // fall at fixed word positions.
                string[] words = Regex.Split(line, "\\s(?=(?:[^']*'[^']*')*[^']*$)");
                // For "Seat 1: Alice ($1,000 in chips)" the words are "Seat", "1:", "Alice",
                // "($1,000" and so on. The digits of the second word give seat 1.
                player.SeatNumber = int.Parse(Regex.Match(words[1], "\\d+").Value);
                player.PlayerName = words[2];
                // Stacks may be whole numbers, as chip stacks are, or have one or two decimals.
                player.StartingStack = decimal.Parse(Regex.Match(words[3], "\\d+(,\\d{3})*(\\.+\\d{1,2})?").Value,
                    parser.culture);
                players.Add(player);
            }
        }
        private sealed class ActionNumbering
        {
            /// <summary>
            /// Holds the next number to hand out; the caller sets it to 1 before use.
            /// </summary>
            public int nextActionNumber;

            internal void AssignActionNumber(HandAction action)
            {
                HandAction current = action;
                int number = nextActionNumber;
                nextActionNumber = number + 1;
                current.ActionNumber = number;
            }
        }
    }
}
