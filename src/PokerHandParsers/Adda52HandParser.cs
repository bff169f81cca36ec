/*
 * Parses cash-game hand history text into HandHistory objects by overriding the base parser's
 * hooks; the base class decides the call order, and each override finds what it needs in the
 * hand's lines by prefix, suffix, fixed length or regex. SplitUpMultipleHands cuts a raw file into
 * hands, and ParseSingleHand stores the HandHistory it returns in currentHandHistory. ParsePlayers
 * reads the big blind from that field, while AdjustStartingStack and FillDealerPosition search its
 * players. ParseDealerPosition only remembers the button player's name, and FillDealerPosition
 * turns that name into a seat number. The hero's name and dealt cards are kept on the instance;
 * the hero is named by matching those cards against a showdown line, and all card text goes
 * through NormalizeCards before it reaches BoardCards or HoleCards.
 */
namespace PokerHandParsers
{
    using LeakBuster.Common;
    using LeakBuster.Common.Extensions;
    using LeakBuster.Common.Log;
    using LeakBuster.Entities;
    using HandHistories.Objects.Actions;
    using HandHistories.Objects.Cards;
    using HandHistories.Objects.GameDescription;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    using HandHistories.Parser.Utils.FastParsing;

    using HandHistories.Parser.Parsers.Base;

    using HandHistories.Objects.Hand;
    using HandHistories.Objects.Players;
    using HandHistories.Parser.Parsers.Exceptions;
    using NormalizationHelpers;
    using TextUtilities;

    internal class Adda52HandParser : HandHistoryParserBase
    {
        private readonly NumberFormatInfo numberFormat;


        private readonly bool alternateMode;


        /// <summary>
        /// Name of the player whose hole cards were dealt. It stays null until ParsePlayers finds a
        /// showdown line whose cards equal heroHoleCards. Nothing after the constructor resets it,
        /// so a name found in one hand carries into later hands parsed by the same instance.
        /// </summary>
        private string heroName;


        /// <summary>
        /// Cards from the last hole-cards line ParsePlayers read. Like heroName it lives on the
        /// instance and is not cleared between hands, so a hand without a hole-cards line keeps the
        /// earlier value.
        /// </summary>
        private HoleCards heroHoleCards;


        /// <summary>
        /// Set by ParseDealerPosition from the first button line and read by FillDealerPosition,
        /// which looks the name up among the players.
        /// </summary>
        private string dealerName;


        /// <summary>
        /// HandHistory returned by the last ParseSingleHand call. ParsePlayers reads its limit's
        /// big blind, and AdjustStartingStack and FillDealerPosition search its Players, so it must
        /// hold a history with those parts filled whenever they run.
        /// </summary>
        private HandHistory currentHandHistory;


        private string currentHandText;

        /// <summary>
        /// Stack given to every player when the big blind is not a key of startingStacksByBigBlind;
        /// this decimal constructor with scale 2 yields 999999.00.
        /// </summary>
        private readonly decimal defaultStartingStack;


        /// <summary>
        /// Maps a big blind to the stack assumed for every seated player, since ParsePlayers reads
        /// no stack from the hand lines.
        /// </summary>
        private readonly Dictionary<decimal, decimal> startingStacksByBigBlind;


        /// <summary>
        /// Every Limit built by ParseLimit uses this currency, which the static constructor sets to
        /// INR.
        /// </summary>
        private static readonly Currency HandCurrency;


        /// <summary>
        /// Returned by SiteName; it comes from the constructor argument, so one parser class can
        /// report a different site value.
        /// </summary>
        private readonly EnumPokerSites siteName;


        /// <summary>
        /// Used by IsHandHeader; it must match the whole line and captures the numeric hand id as
        /// handId.
        /// </summary>
        private static readonly Regex HandHeaderRegex;


        /// <summary>
        /// Matches a street header with two bracketed card groups. ParseBoardCards uses it to close
        /// a board, and IsStreetHeaderLine uses it so ParseActionLine skips such lines.
        /// </summary>
        private static readonly Regex StreetWithNewCardRegex;


        /// <summary>
        /// Like StreetWithNewCardRegex but with a single bracketed group. In ParseBoardCards a
        /// match starts collection of turn and river lines met next in its backward walk, that is,
        /// lines above it.
        /// </summary>
        private static readonly Regex StreetRegex;

        /// <summary>
        /// Capabilities reported to callers of the base parser: cash games, hole cards and files
        /// with several hands, but not tournaments.
        /// </summary>
        public override bool SupportsTournaments()
        {
            return false;
        }

        public override bool SupportsCashGames()
        {
            return true;
        }

        public override bool SupportsHoleCards()
        {
            return true;
        }

        public override bool SupportsMultipleHands()
        {
            return true;
        }

        public override EnumPokerSites SiteName
        {
            get
            {
                return this.siteName;
            }
        }

        /// <summary>
        /// Both parameters are optional; site only changes what SiteName returns.
        /// </summary>
        public Adda52HandParser(EnumPokerSites site = EnumPokerSites.Adda52, bool alternateMode = false)
        {
            this.defaultStartingStack = new decimal(99999900, 0, 0, false, 2);
            this.siteName = site;
            this.alternateMode = alternateMode;
            this.heroName = null;
            this.heroHoleCards = null;
            this.dealerName = null;
            // Each instance gets its own copy of the lookup table.
            this.startingStacksByBigBlind = Adda52HandParser.CreateStartingStacks();
            this.numberFormat = new NumberFormatInfo
            {
                NegativeSign = "-",
                CurrencyDecimalSeparator = ".",
                CurrencyGroupSeparator = ",",
                CurrencySymbol = "₹"
            };
        }

        /// <summary>
        /// Keys are big blinds and values the stack assumed for each player; unlisted big blinds
        /// fall back to defaultStartingStack in GetStartingStack. For example a big blind of 10
        /// maps to 1600, while 20 and 30 both map to 4000.
        /// </summary>
        private static Dictionary<decimal, decimal> CreateStartingStacks()
        {
            return new Dictionary<decimal, decimal>
            {
                {
                    2m,
                    200m
                },
                {
                    4m,
                    400m
                },
                {
                    6m,
                    600m
                },
                {
                    10m,
                    1600m
                },
                {
                    20m,
                    4000m
                },
                {
                    30m,
                    4000m
                },
                {
                    50m,
                    10000m
                },
                {
                    100m,
                    20000m
                },
                {
                    200m,
                    40000m
                },
                {
                    400m,
                    80000m
                },
                {
                    500m,
                    80000m
                },
                {
                    600m,
                    120000m
                },
                {
                    1000m,
                    200000m
                },
                {
                    2000m,
                    400000m
                },
                {
                    4000m,
                    1000000m
                }
            };
        }

        /// <summary>
        /// Example: a big blind of 100 returns 20000; a big blind of 3, which has no entry, returns
        /// defaultStartingStack.
        /// </summary>
        private decimal GetStartingStack(decimal bigBlind)
        {
            decimal stack;
            if (!this.startingStacksByBigBlind.TryGetValue(bigBlind, out stack))
            {
                stack = this.defaultStartingStack;
            }

            return stack;
        }

        /// <summary>
        /// Null or empty lines return false before the regex runs.
        /// </summary>
        public static bool IsHandHeader(string line)
        {
            return !string.IsNullOrEmpty(line) && Adda52HandParser.HandHeaderRegex.Match(line).Success;
        }

        /// <summary>
        /// After the base parse, FullHandHistoryText is overwritten with a serialization of the
        /// parsed HandHistory object, so that property holds the object's serialized form rather
        /// than the raw text passed in.
        /// </summary>
        public override HandHistory ParseFullHandHistory(string handText, string handSource = null, bool firstFlag = false, bool secondFlag = false)
        {
            HandHistory handHistory = base.ParseFullHandHistory(handText, handSource, firstFlag, secondFlag);
            handHistory.FullHandHistoryText = SerializationHelper.SerializeObject(handHistory, false);
            return handHistory;
        }

        /// <summary>
        /// Keeps the hand text and the resulting HandHistory in fields; currentHandHistory is the
        /// one other members read for players and the limit.
        /// </summary>
        protected override HandHistory ParseSingleHand(string handText)
        {
            this.currentHandText = handText;
            this.currentHandHistory = base.ParseSingleHand(handText);
            return this.currentHandHistory;
        }

        public override IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            // Every byte order mark character is removed first, so one at the start of a file does
            // not stay attached to the first hand.
            rawHandHistories = rawHandHistories.Replace("\ufeff", "");
            // Splits on the literal "GAME #" with ordinal comparison, then drops blank pieces and
            // any piece that is only "#".
            return from s in HandTextSplitter.SplitByString(rawHandHistories, "GAME #", StringComparison.Ordinal)
                    where !string.IsNullOrWhiteSpace(s) && !s.Equals("#")
                    select s;
        }

        /// <summary>
        /// Returns 0 on every path; FillDealerPosition later sees that 0 and resolves the stored
        /// name to a seat. The scan starts at the first button line, and since TryParseDealer
        /// accepts the same two forms IsDealerLine does, the first line tried matches and ends the
        /// loop. With no button line FindDealerLineIndex throws HandActionException.
        /// </summary>
        protected override int ParseDealerPosition(string[] handLines)
        {
            for (int i = Adda52HandParser.FindDealerLineIndex(handLines); i < handLines.Length; i++)
            {
                string name;
                if (Adda52HandParser.TryParseDealer(handLines[i], out name))
                {
                    this.dealerName = name;
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// The date is expected on line 1 as "yyyy/MM/dd HH:mm:ss ET". The fifth space-separated
        /// token is run through the time zone normaliser before the exact parse. The parsed time is
        /// treated as US Eastern time and then converted to UTC.
        /// </summary>
        protected override DateTime ParseDateUtc(string[] handLines)
        {
            // Index 1 is the second line. ElementAtOrDefault returns null for a one-line hand, and
            // that null throws ParseHandDateException.
            string dateLine = handLines.ElementAtOrDefault(1);
            if (string.IsNullOrEmpty(dateLine))
            {
                throw new ParseHandDateException(dateLine, "Date string cannot be empty");
            }
            // The replacement runs only when the line has at least five space-separated tokens; a
            // line in the documented form has three, so it reaches TryParseExact unchanged.
            // Replace changes every occurrence of that token in the line, not only the fifth
            // position.
            string timeZoneText = dateLine.Split(new char[]
            {
                    ' '
            }).ElementAtOrDefault(4);
            if (timeZoneText != null)
            {
                string newValue = TimeZoneHelper.ResolveTimeZoneId(timeZoneText);
                dateLine = dateLine.Replace(timeZoneText, newValue);
            }
            DateTime date;
            // Any text beyond the exact pattern, including extra tokens, makes TryParseExact fail
            // and the method throw with the first line of the hand.
            if (!DateTime.TryParseExact(dateLine, "yyyy/MM/dd HH:mm:ss 'ET'", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                throw new ParseHandDateException(handLines[0], "Failed to parse hand date. " + dateLine + " text");
            }
            // Unspecified kind keeps the value as a bare clock time before it is converted.
            DateTime dateTime = DateTime.SpecifyKind(date, DateTimeKind.Unspecified);
            return TimeZoneHelper.ConvertToUtc(dateTime, TimeZones.TimeZoneName.EST);
        }

        /// <summary>
        /// Cancelled hands are left as they are. A position of 0 is what ParseDealerPosition
        /// returns, so the stored dealer name is looked up among currentHandHistory's players, and
        /// seat 1 is used when the name is null or no player has it. Seat numbers are the order in
        /// which ParsePlayers first met each name, not seats read from the text.
        /// </summary>
        protected override void FillDealerPosition(string[] handLines, HandHistorySummary summary, string handText)
        {
            if (summary.Cancelled)
            {
                return;
            }
            if (summary.DealerButtonPosition == 0)
            {
                Player player = (this.dealerName != null) ? this.currentHandHistory.Players.FirstOrDefault((Player p) => p.PlayerName == this.dealerName) : null;
                summary.DealerButtonPosition = ((player != null) ? player.SeatNumber : 1);
            }
        }

        protected override PokerFormat ParsePokerFormat(string[] handLines)
        {
            return PokerFormat.CashGame;
        }

        /// <summary>
        /// The id is the trimmed text after "-" on the first line starting with "gamecode: "
        /// (case-insensitive). An empty id throws HandIdException with that line; a HandIdException
        /// is rethrown unchanged, and any other failure, such as a conversion error, becomes a
        /// HandIdException quoting the sixth line.
        /// </summary>
        protected override string ParseHandId(string[] handLines)
        {
            try
            {
                string handIdLine;
                string handId = Adda52HandParser.FindValue<string>(handLines, "gamecode: ", out handIdLine, null);
                if (string.IsNullOrEmpty(handId))
                {
                    throw new HandIdException(handIdLine, "Handid is null or empty");
                }
                return handId;
            }
            catch (HandIdException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new HandIdException(handLines.ElementAtOrDefault(5), "Could not parse hand id " + handLines.ElementAtOrDefault(5) + ".");
            }
        }

        /// <summary>
        /// The name is the text after "-" on the first line starting with "Table ID -", or null
        /// when no such line exists; any exception becomes a TableNameException built from the
        /// second line.
        /// </summary>
        protected override string ParseTableName(string[] handLines)
        {
            try
            {
                return Adda52HandParser.GetValue<string>(handLines, "Table ID -", null);
            }
            catch (Exception)
            {
                throw new TableNameException(handLines.ElementAtOrDefault(1), "2000");
            }
        }

        /// <summary>
        /// Without a "#" in the table name every seat type is allowed. Otherwise digits are read
        /// from the first digit or "#": "Table #6" skips to "#", drops it and reads 6, giving
        /// FromMaxPlayers(6), while in "Room 9 #6" the scan stops at the 9 first, so 9 is used. No
        /// digits there means int.TryParse fails and all seat types are returned.
        /// </summary>
        protected override SeatType ParseSeatType(string[] handLines)
        {
            string tableName = this.ParseTableName(handLines);
            if (tableName.IndexOf('#') == -1)
            {
                return SeatType.AllSeatType();
            }
            int maxPlayers;
            if (int.TryParse(new string(tableName.SkipWhile((char ch) => !char.IsDigit(ch) && ch != '#')
                                        .SkipWhile((char ch) => ch == '#')
                                        .TakeWhile(new Func<char, bool>(char.IsDigit))
                                        .ToArray<char>()), out maxPlayers))
            {
                return SeatType.FromMaxPlayers(maxPlayers, false);
            }
            return SeatType.AllSeatType();
        }

        /// <summary>
        /// Checks run in order and the first match wins. A name containing "PLO" returns
        /// PotLimitOmaha unless it is "5-Card PLO", which the five-card branch takes.
        /// </summary>
        protected override GameType ParseGameType(string[] handLines)
        {
            // A hand with no "Game -" line is Unknown; every later test is a case-insensitive
            // substring match.
            string game = Adda52HandParser.GetValue<string>(handLines, "Game -", null);
            if (game == null)
            {
                return GameType.Unknown;
            }
            if (game.ContainsIgnoreCase("PLO") && !game.ContainsIgnoreCase("5-Card PLO"))
            {
                return GameType.PotLimitOmaha;
            }
            if (game.ContainsIgnoreCase("TexasHoldem"))
            {
                return GameType.PotLimitHoldem;
            }
            if (game.ContainsIgnoreCase("Omaha HiLo"))
            {
                return GameType.NoLimitOmahaHiLo;
            }
            if (game.ContainsIgnoreCase("5-Card PLO"))
            {
                return GameType.FiveCardPotLimitOmaha;
            }
            if (game.ContainsIgnoreCase("6-Plus"))
            {
                return GameType.NoLimitHoldem6P;
            }
            return GameType.Unknown;
        }

        protected override TableType ParseTableType(string[] handLines)
        {
            return TableType.FromTableTypeDescriptions(new TableTypeDescription[]
            {
                TableTypeDescription.Regular
            });
        }

        /// <summary>
        /// Reads "Stakes -" text such as "5/10": the part before "/" is the small blind and the
        /// part after it the big blind, here 5 and 10, both parsed by ParserUtils.ParseMoney and
        /// tagged with HandCurrency. No stakes line gives a null limit.
        /// </summary>
        protected override Limit ParseLimit(string[] handLines)
        {
            string stakes = Adda52HandParser.GetValue<string>(handLines, "Stakes -", null);
            if (stakes == null)
            {
                return null;
            }
            string smallBlindText = stakes.TakeBetween(string.Empty, "/", false, false, StringComparison.Ordinal, false, false);
            string bigBlindText = stakes.TakeBetween("/", string.Empty, false, false, StringComparison.Ordinal, false, false);
            decimal smallBlind = ParserUtils.ParseMoney(smallBlindText);
            decimal bigBlind = ParserUtils.ParseMoney(bigBlindText);
            return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, Adda52HandParser.HandCurrency, false, 0m);
        }

        public override bool IsValidHand(string[] handLines)
        {
            bool cancelled;
            return this.IsValidOrCanceledHand(handLines, out cancelled);
        }

        /// <summary>
        /// Accepts every hand and never reports it as cancelled.
        /// </summary>
        public override bool IsValidOrCanceledHand(string[] handLines, out bool isCancelled)
        {
            isCancelled = false;
            return true;
        }

        /// <summary>
        /// Walks the lines backwards from the last one down to index 1 and stops at the first bare
        /// "*** TURN ***" header, action line or hole-cards line, returning the boards built so
        /// far. A StreetRegex match starts collection, and turn and river lines met next are kept.
        /// A StreetWithNewCardRegex match then joins the kept cards into one BoardCards and clears
        /// the state. If the walk reaches index 1 without a stop line, null is returned instead of
        /// the list.
        /// </summary>
        protected override BoardCards[] ParseBoardCards(string[] handLines, BoardCards boardCards)
        {
            bool inStreet = false;
            List<BoardCards> list = new List<BoardCards>();
            string turnCard = null;
            string riverCard = null;
            for (int i = handLines.Length - 1; i > 0; i--)
            {
                string line = handLines[i];
                if (line == "*** TURN ***" || Adda52HandParser.IsCallLine(line) ||
                    Adda52HandParser.IsBetLine(line) || Adda52HandParser.IsRaiseLine(line) ||
                    Adda52HandParser.IsCheckLine(line) || Adda52HandParser.IsFoldLine(line) ||
                    Adda52HandParser.IsHoleCardsLine(line))
                {
                    return list.ToArray();
                }
                if (Adda52HandParser.StreetRegex.IsMatch(line))
                {
                    inStreet = true;
                }
                else if (Adda52HandParser.StreetWithNewCardRegex.IsMatch(line))
                {
                    // A null turn becomes empty through the ?? and a null river joins as an empty
                    // string, since string.Join treats null elements as empty.
                    string cards = Adda52HandParser.NormalizeCards(string.Join(" ", new string[]
                    {
                        turnCard ?? string.Empty,
                        riverCard
                    }));
                    list.Add(BoardCards.FromCards(string.Join("", new string[]
                    {
                        cards
                    })));
                    // Clearing both cards and the flag lets a block higher up start fresh.
                    riverCard = null;
                    turnCard = null;
                    inStreet = false;
                }
                else if (inStreet)
                {
                    string turn;
                    if (Adda52HandParser.TryParseTurn(line, out turn))
                    {
                        turnCard = turn;
                    }
                    else
                    {
                        string river;
                        if (Adda52HandParser.TryParseRiver(line, out river))
                        {
                            riverCard = river;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Actions are read from the first button line on: ParseBlindActions consumes lines up to
        /// the big blind and returns the next index, where ParseStreetActions continues. The list
        /// capacity is only the number of remaining lines.
        /// </summary>
        protected override List<HandAction> ParseHandActions(string[] handLines, GameType gameType = GameType.Unknown)
        {
            int index = Adda52HandParser.FindDealerLineIndex(handLines);
            List<HandAction> list = new List<HandAction>(handLines.Length - index);
            index = this.ParseBlindActions(handLines, ref list, index);
            this.ParseStreetActions(handLines, ref list, index);
            return list;
        }

        /// <summary>
        /// The small blind is searched for first and the big blind only on later lines, so a big
        /// blind line above the small blind is skipped. Each blind is recorded once. Example:
        /// button at index 3, small blind at 4 and big blind at 5 returns 6. Reaching the end
        /// without both throws HandActionException carrying the whole hand.
        /// </summary>
        public int ParseBlindActions(string[] handLines, ref List<HandAction> actions, int startIndex)
        {
            bool smallBlindFound = false;
            bool bigBlindFound = false;
            for (int i = startIndex; i < handLines.Length; i++)
            {
                string line = handLines[i];
                if (!smallBlindFound)
                {
                    string smallBlindPlayer;
                    decimal smallBlindAmount;
                    if (Adda52HandParser.TryParseSmallBlind(line, out smallBlindPlayer, out smallBlindAmount))
                    {
                        HandAction smallBlindAction = Adda52HandParser.CreateSmallBlind(smallBlindPlayer, smallBlindAmount);
                        actions.Add(smallBlindAction);
                        smallBlindFound = true;
                    }
                }
                else
                {
                    string bigBlindPlayer;
                    decimal bigBlindAmount;
                    if (Adda52HandParser.TryParseBigBlind(line, out bigBlindPlayer, out bigBlindAmount))
                    {
                        HandAction bigBlindAction = Adda52HandParser.CreateBigBlind(bigBlindPlayer, bigBlindAmount);
                        actions.Add(bigBlindAction);
                        bigBlindFound = true;
                    }
                }
                if (smallBlindFound && bigBlindFound)
                {
                    return i + 1;
                }
            }
            throw new HandActionException(string.Join(Environment.NewLine, handLines), "Missing or malformed blinds.");
        }

        /// <summary>
        /// Turns one line into at most one appended action or a street change, and returns false on
        /// every path. Order matters: street lines come first, then collect lines, then a chain
        /// that skips regex street headers and tries show, refund, fold, check, raise, call and bet
        /// in that order, with the first match winning.
        /// </summary>
        private bool ParseActionLine(string line, ref Street currentStreet, ref List<HandAction> actions)
        {
            HandAction action = null;
            Street street = default(Street);
            // A street line only changes the street used for the following actions.
            if (this.TryParseStreet(line, out street))
            {
                currentStreet = street;
                return false;
            }
            string collector;
            decimal collected;
            // A second collect by the same player is added to that player's existing winnings
            // action instead of adding another; collects of 50 and 30 leave one entry of 80.
            if (Adda52HandParser.TryParseCollect(line, out collector, out collected))
            {
                action = Adda52HandParser.CreateWinnings(collector, collected);
                HandAction handAction = actions.FirstOrDefault((HandAction x) => x.IsWinningsAction && x.PlayerName == action.PlayerName);
                if (handAction != null)
                {
                    handAction.Amount += action.Amount;
                    return false;
                }
            }
            else
            {
                if (Adda52HandParser.IsStreetHeaderLine(line))
                {
                    return false;
                }
                string shownPlayer;
                string shownCards;
                if (Adda52HandParser.TryParseShow(line, out shownPlayer, out shownCards))
                {
                    // A show moves the street to Showdown for this action and every later one in
                    // the hand.
                    currentStreet = Street.Showdown;
                    action = Adda52HandParser.CreateShow(currentStreet, shownPlayer);
                }
                else
                {
                    string refundPlayer;
                    decimal refundAmount;
                    if (Adda52HandParser.TryParseRefund(line, out refundPlayer, out refundAmount))
                    {
                        action = Adda52HandParser.CreateUncalledBet(currentStreet, refundPlayer, refundAmount);
                    }
                    else
                    {
                        string foldPlayer;
                        if (Adda52HandParser.TryParseFold(line, out foldPlayer))
                        {
                            action = Adda52HandParser.CreateFold(currentStreet, foldPlayer);
                        }
                        else
                        {
                            string checkPlayer;
                            if (Adda52HandParser.TryParseCheck(line, out checkPlayer))
                            {
                                action = Adda52HandParser.CreateCheck(currentStreet, checkPlayer);
                            }
                            else
                            {
                                string raisePlayer;
                                decimal raiseAmount;
                                if (Adda52HandParser.TryParseRaise(line, out raisePlayer, out raiseAmount))
                                {
                                    action = Adda52HandParser.CreateRaise(currentStreet, raisePlayer, raiseAmount);
                                }
                                else
                                {
                                    string callPlayer;
                                    decimal callAmount;
                                    if (Adda52HandParser.TryParseCall(line, out callPlayer, out callAmount))
                                    {
                                        action = Adda52HandParser.CreateCall(currentStreet, callPlayer, callAmount);
                                    }
                                    else
                                    {
                                        string betPlayer;
                                        decimal betAmount;
                                        if (Adda52HandParser.TryParseBet(line, out betPlayer, out betAmount))
                                        {
                                            // Before the bet is recorded, the player's starting
                                            // stack is recomputed from the bet and what they
                                            // already put in; the bet itself is stored as an
                                            // all-in action.
                                            this.AdjustStartingStack(actions, betPlayer, betAmount);
                                            action = Adda52HandParser.CreateAllIn(currentStreet, betPlayer, betAmount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (action != null)
            {
                actions.Add(action);
            }
            return false;
        }

        /// <summary>
        /// Adds the absolute total of the player's earlier actions with a negative Amount to the
        /// bet amount and stores it as StartingStack, so only amounts already stored as negative
        /// count. Example: earlier amounts of -5 and -10 with a bet of 85 give 15 + 85 = 100. A
        /// name not in currentHandHistory's players changes nothing.
        /// </summary>
        private void AdjustStartingStack(IEnumerable<HandAction> actions, string playerName, decimal amount)
        {
            decimal invested = Math.Abs(actions.Where((HandAction x) => x.PlayerName == playerName && x.Amount < 0m).Sum((HandAction x) => x.Amount));
            Player player = this.currentHandHistory.Players.FirstOrDefault((Player x) => x.PlayerName == playerName);
            if (player != null)
            {
                player.StartingStack = (invested + amount);
            }
        }

        /// <summary>
        /// Factory helpers that fix the action type, street and flags for each kind of line; fold,
        /// check and show carry a zero amount.
        /// </summary>
        private static HandAction CreateFold(Street street, string playerName)
        {
            return new HandAction(playerName, HandActionType.FOLD, 0m, street, false, 0);
        }

        private static HandAction CreateCheck(Street street, string playerName)
        {
            return new HandAction(playerName, HandActionType.CHECK, 0m, street, false, 0);
        }

        private static HandAction CreateRaise(Street street, string playerName, decimal amount)
        {
            return new HandAction(playerName, HandActionType.RAISE, amount, street, false, 0);
        }

        private static HandAction CreateCall(Street street, string playerName, decimal amount)
        {
            return new HandAction(playerName, HandActionType.CALL, amount, street, false, 0);
        }

        /// <summary>
        /// Bets come through here as an AllInAction with its all-in flag set.
        /// </summary>
        private static HandAction CreateAllIn(Street street, string playerName, decimal amount)
        {
            return new AllInAction(playerName, amount, street, true, 0);
        }

        /// <summary>
        /// Winnings take no street; the two trailing zeros go to WinningsAction as given.
        /// </summary>
        private static HandAction CreateWinnings(string playerName, decimal amount)
        {
            return new WinningsAction(playerName, HandActionType.WINS, amount, 0, 0);
        }

        private static HandAction CreateUncalledBet(Street street, string playerName, decimal amount)
        {
            return new HandAction(playerName, HandActionType.UNCALLED_BET, amount, street, false, 0);
        }

        private static HandAction CreateShow(Street street, string playerName)
        {
            return new HandAction(playerName, HandActionType.SHOW, 0m, street, false, 0);
        }

        /// <summary>
        /// Both blinds are always Preflop.
        /// </summary>
        private static HandAction CreateSmallBlind(string playerName, decimal amount)
        {
            return new HandAction(playerName, HandActionType.SMALL_BLIND, amount, Street.Preflop, false, 0);
        }

        private static HandAction CreateBigBlind(string playerName, decimal amount)
        {
            return new HandAction(playerName, HandActionType.BIG_BLIND, amount, Street.Preflop, false, 0);
        }

        /// <summary>
        /// The name is the text before ": shows [" and the cards are the rest of the line; any
        /// closing bracket left in them is removed later by NormalizeCards.
        /// </summary>
        private static bool TryParseShow(string line, out string playerName, out string cards)
        {
            if (Adda52HandParser.IsShowLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": shows [", false, false, StringComparison.Ordinal, false, false);
                cards = line.TakeBetween(": shows [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            playerName = null;
            cards = null;
            return false;
        }

        /// <summary>
        /// Fold and check lines must end with their marker, and the name is the text before it.
        /// </summary>
        private static bool TryParseFold(string line, out string playerName)
        {
            if (Adda52HandParser.IsFoldLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": folds", false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            playerName = null;
            return false;
        }

        private static bool TryParseCheck(string line, out string playerName)
        {
            if (Adda52HandParser.IsCheckLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": checks", false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            playerName = null;
            return false;
        }

        /// <summary>
        /// Raise, call and bet lines share one shape: the name comes before ": &lt;verb&gt; " and
        /// the amount after it, read by ParserUtils.ParseMoney. On no match the outputs are null
        /// and 0.
        /// </summary>
        private static bool TryParseRaise(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsRaiseLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": raises ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(": raises ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        private static bool TryParseCall(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsCallLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": calls ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(": calls ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        private static bool TryParseBet(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsBetLine(line))
            {
                playerName = line.TakeBetween(string.Empty, ": bets ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(": bets ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        /// <summary>
        /// This reads the opposite way from the other parsers: the name is everything after ":
        /// Refund " and the amount is the text before the first space.
        /// </summary>
        private static bool TryParseRefund(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsRefundLine(line))
            {
                playerName = line.TakeBetween(": Refund ", string.Empty, false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(string.Empty, " ", false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        private static bool TryParseCollect(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsCollectLine(line))
            {
                // Seat-style collect lines start with "(#" and plain ones with "("; the name is
                // read between that opening and " collects ". The seat-style form is checked
                // first, because "(#" also starts with "(".
                playerName = line.TakeBetween(Adda52HandParser.IsSeatCollectLine(line) ? "(#" : "(", " collects ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(" collects ", line.ContainsIgnoreCase(",") ? "," : string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        /// <summary>
        /// Two button forms: a line starting "Seat #" yields the text after that prefix as the
        /// name, and a line ending " is the button" yields the text before it.
        /// </summary>
        private static bool TryParseDealer(string line, out string playerName)
        {
            if (Adda52HandParser.IsSeatButtonLine(line))
            {
                playerName = line.TakeBetween("Seat #", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            if (Adda52HandParser.IsButtonLine(line))
            {
                playerName = line.TakeBetween(string.Empty, " is the button", false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            playerName = null;
            return false;
        }

        /// <summary>
        /// Two forms. For a line starting ": posts small ", the name is taken after that marker up
        /// to a space and the amount is what follows the name and a space. For a "&lt;name&gt; :
        /// Small blind of &lt;amount&gt;" line, the text is split around that marker.
        /// </summary>
        private static bool TryParseSmallBlind(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsPostsSmallBlindLine(line))
            {
                playerName = line.TakeBetween(": posts small ", " ", false, true, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(playerName + " ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            if (Adda52HandParser.IsSmallBlindOfLine(line))
            {
                playerName = line.TakeBetween(string.Empty, " : Small blind of ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(" : Small blind of ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        /// <summary>
        /// Same two forms as TryParseSmallBlind, with "big" in place of "small".
        /// </summary>
        private static bool TryParseBigBlind(string line, out string playerName, out decimal amount)
        {
            if (Adda52HandParser.IsPostsBigBlindLine(line))
            {
                playerName = line.TakeBetween(": posts big ", " ", false, true, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(playerName + " ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            if (Adda52HandParser.IsBigBlindOfLine(line))
            {
                playerName = line.TakeBetween(string.Empty, " : Big blind of ", false, false, StringComparison.Ordinal, false, false);
                amount = ParserUtils.ParseMoney(line.TakeBetween(" : Big blind of ", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            playerName = null;
            amount = 0m;
            return false;
        }

        /// <summary>
        /// Flop, turn and river each accept a spaced and a compact header, and the cards are the
        /// text after the opening bracket. Whether a line qualifies also depends on its total
        /// length, as checked in the Is...Line helpers.
        /// </summary>
        private static bool TryParseFlop(string line, out string cards)
        {
            if (Adda52HandParser.IsSpacedFlopLine(line))
            {
                cards = line.TakeBetween("*** FLOP *** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            if (Adda52HandParser.IsCompactFlopLine(line))
            {
                cards = line.TakeBetween("***FLOP*** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            cards = null;
            return false;
        }

        private static bool TryParseTurn(string line, out string cards)
        {
            if (Adda52HandParser.IsSpacedTurnLine(line))
            {
                cards = line.TakeBetween("*** TURN *** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            if (Adda52HandParser.IsCompactTurnLine(line))
            {
                cards = line.TakeBetween("***TURN*** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            cards = null;
            return false;
        }

        private static bool TryParseRiver(string line, out string cards)
        {
            if (Adda52HandParser.IsSpacedRiverLine(line))
            {
                cards = line.TakeBetween("*** RIVER *** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            if (Adda52HandParser.IsCompactRiverLine(line))
            {
                cards = line.TakeBetween("***RIVER*** [", string.Empty, false, false, StringComparison.Ordinal, false, false);
                return true;
            }
            cards = null;
            return false;
        }

        /// <summary>
        /// The cards after the bracket are normalised into HoleCards; the compact form has no space
        /// before "[".
        /// </summary>
        private static bool TryParseHoleCards(string line, out HoleCards holeCards)
        {
            if (Adda52HandParser.IsSpacedHoleCardsLine(line))
            {
                holeCards = Adda52HandParser.ParseHoleCards(line.TakeBetween("*** HOLE CARDS *** [", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            if (Adda52HandParser.IsCompactHoleCardsLine(line))
            {
                holeCards = Adda52HandParser.ParseHoleCards(line.TakeBetween("*** HOLE CARDS ***[", string.Empty, false, false, StringComparison.Ordinal, false, false));
                return true;
            }
            holeCards = null;
            return false;
        }

        /// <summary>
        /// The four checks are the same ones IsStreetLine combines, so one of them matches whenever
        /// the first branch is taken. Non-street lines give Street.None and false.
        /// </summary>
        private bool TryParseStreet(string line, out Street street)
        {
            if (this.IsStreetLine(line))
            {
                if (Adda52HandParser.IsHoleCardsHeader(line))
                {
                    street = Street.Preflop;
                    return true;
                }
                if (Adda52HandParser.IsFlopLine(line))
                {
                    street = Street.Flop;
                    return true;
                }
                if (this.IsTurnLine(line))
                {
                    street = Street.Turn;
                    return true;
                }
                if (Adda52HandParser.IsRiverLine(line))
                {
                    street = Street.River;
                    return true;
                }
                throw new ArgumentException("Unknown street " + line);
            }
            else
            {
                street = Street.None;
                return false;
            }
        }

        /// <summary>
        /// The search starts at index 2, after the first two lines. A hand with no button line
        /// throws HandActionException, which stops both dealer and action parsing.
        /// </summary>
        private static int FindDealerLineIndex(string[] handLines)
        {
            for (int i = 2; i < handLines.Length; i++)
            {
                if (Adda52HandParser.IsDealerLine(handLines[i]))
                {
                    return i;
                }
            }
            throw new HandActionException(string.Empty, "error");
        }

        /// <summary>
        /// Builds the player list in two passes. The first walks from index 6 to the first flop,
        /// show or collect line; each line before it is tried as a hole-cards line and otherwise
        /// against the dealer, blind and action parsers. Each new name gets the next seat number in
        /// order of first appearance and the same table-wide starting stack. The second pass walks
        /// back from the end over the showdown lines, sets shown hole cards and names the hero when
        /// the shown cards equal the hero's dealt cards.
        /// </summary>
        protected override PlayerList ParsePlayers(string[] handLines)
        {
            PlayerList playerList = new PlayerList();
            int seatNumber = 1;
            int startIndex = -1;
            // One stack for everyone, from the big blind; a big blind of 50, for example, gives
            // every player 10000.
            decimal startingStack = this.GetStartingStack(this.currentHandHistory.GameDescription.Limit.BigBlind);
            for (int i = 6; i < handLines.Length; i++)
            {
                string line = handLines[i];
                if (Adda52HandParser.IsFlopLine(line) ||
                    Adda52HandParser.IsShowLine(line) ||
                    Adda52HandParser.IsCollectLine(line))
                {
                    startIndex = i;
                    // A flop line ends the first pass at that line; for a show or collect line,
                    // startIndex is moved one line up.
                    if (!Adda52HandParser.IsShowLine(line) && !Adda52HandParser.IsCollectLine(line))
                    {
                        break;
                    }
                    startIndex--;
                    break;
                }
                else
                {
                    HoleCards holeCards;
                    if (Adda52HandParser.TryParseHoleCards(line, out holeCards))
                    {
                        this.heroHoleCards = holeCards;
                    }
                    else
                    {
                        // The lambdas below capture playerName. Each TryParse writes null on
                        // failure, so if no matcher succeeds the name ends null and no player is
                        // added.
                        string playerName = string.Empty;
                        decimal amount;
                        using (List<Func<bool>>.Enumerator enumerator = new List<Func<bool>>
                        {
                            () => Adda52HandParser.TryParseDealer(line, out playerName),
                            () => Adda52HandParser.TryParseSmallBlind(line, out playerName, out amount),
                            () => Adda52HandParser.TryParseBigBlind(line, out playerName, out amount),
                            () => Adda52HandParser.TryParseFold(line, out playerName),
                            () => Adda52HandParser.TryParseCall(line, out playerName, out amount),
                            () => Adda52HandParser.TryParseRaise(line, out playerName, out amount),
                            () => Adda52HandParser.TryParseCheck(line, out playerName),
                            () => Adda52HandParser.TryParseBet(line, out playerName, out amount)
                        }.GetEnumerator())
                        {
                            // Matchers run in list order, and the first that returns true stops
                            // the loop, leaving its name in playerName; the amount is discarded.
                            while (enumerator.MoveNext())
                            {
                                Func<bool> matcher = enumerator.Current;
                                if (matcher())
                                {
                                    break;
                                }
                            }
                        }
                        // Names are compared with ordinal Equals, so a name seen again, even in
                        // another kind of action, keeps its first seat.
                        if (!string.IsNullOrEmpty(playerName) && !playerList.Any((Player p) => p.PlayerName.Equals(playerName)))
                        {
                            Player player = new Player(playerName, startingStack, seatNumber++);
                            if (this.IsHeroKnown() && playerName == this.heroName)
                            {
                                player.HoleCards = this.heroHoleCards;
                            }
                            playerList.Add(player);
                        }
                    }
                }
            }
            // No flop, show or collect line from index 6 on leaves startIndex at -1 and throws
            // PlayersException.
            if (startIndex == -1)
            {
                throw new PlayersException(string.Empty, "Could not find start index");
            }
            // lastIndex is the last line that is not a collect line. FindLastActionIndex then
            // searches down from there to startIndex for the last action-like line, and the show
            // loop covers only lines after it. If none is found it returns -1 and the loop covers
            // the whole hand.
            int lastIndex = Adda52HandParser.FindLastNonCollectIndex(handLines, startIndex);
            int lastActionIndex = this.FindLastActionIndex(handLines, startIndex, lastIndex);
            for (int j = handLines.Length - 1; j > lastActionIndex; j--)
            {
                string line = handLines[j];
                string cardsText = null;
                string shownPlayer = null;
                string parsedPlayer;
                string parsedCards;
                if (Adda52HandParser.TryParseShow(line, out parsedPlayer, out parsedCards))
                {
                    shownPlayer = parsedPlayer;
                    cardsText = parsedCards;
                }
                if (!string.IsNullOrEmpty(shownPlayer) && !string.IsNullOrEmpty(cardsText))
                {
                    HoleCards shownCards = Adda52HandParser.ParseHoleCards(cardsText);
                    // The hero is named at most once: only while heroName is null and dealt cards
                    // exist, and only when their string form equals the shown cards.
                    if (!this.IsHeroKnown() && this.heroHoleCards != null && ((this.heroHoleCards != null) ? this.heroHoleCards.ToString() : null) == ((shownCards != null) ? shownCards.ToString() : null))
                    {
                        this.heroName = shownPlayer;
                    }
                    playerList[shownPlayer].HoleCards = shownCards;
                }
            }
            return playerList;
        }

        private static HoleCards ParseHoleCards(string cards)
        {
            return HoleCards.FromCards(Adda52HandParser.NormalizeCards(cards), false);
        }

        /// <summary>
        /// Scans from lastIndex down to firstIndex and returns the first button, blind, street,
        /// check, raise, call, fold, bet or collect line, or -1 when there is none.
        /// </summary>
        private int FindLastActionIndex(string[] handLines, int firstIndex, int lastIndex)
        {
            for (int i = lastIndex; i >= firstIndex; i--)
            {
                string line = handLines[i];
                if (Adda52HandParser.IsDealerLine(line) || this.IsBlindLine(line) || this.IsStreetLine(line) || Adda52HandParser.IsCheckLine(line) || Adda52HandParser.IsRaiseLine(line) ||
                    Adda52HandParser.IsCallLine(line) || Adda52HandParser.IsFoldLine(line) || Adda52HandParser.IsBetLine(line) || Adda52HandParser.IsCollectLine(line))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the last index at or after firstIndex whose line is not a collect line, and
        /// throws IndexOutOfRangeException when every line there is a collect line.
        /// </summary>
        private static int FindLastNonCollectIndex(string[] handLines, int firstIndex)
        {
            for (int i = handLines.Length - 1; i >= firstIndex; i--)
            {
                if (!Adda52HandParser.IsCollectLine(handLines[i]))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException("Could not find any none empty rows!");
        }

        /// <summary>
        /// Swaps each two-character card so its second character comes first, after "10" becomes
        /// "T", every "1" becomes "A" and brackets are removed. ReplaceTens must run before the "1"
        /// replacement, or "10" would turn into "A0". Example: "[s1 d10]" becomes "sA dT", then "As
        /// Td"; unspaced "sAdT" gives "AsTd". Pairs are found by position, so each card must be
        /// exactly two characters after these replacements.
        /// </summary>
        private static string NormalizeCards(string cards)
        {
            cards = Adda52HandParser.ReplaceTens(cards).Replace('1', 'A').Replace("[", "").Replace("]", "");
            char[] cardChars = cards.ToCharArray();
            for (int i = 0; i < cardChars.Length; i++)
            {
                // Spaces stay in place. Each non-space character starts a pair, the partner is
                // read from the unmodified string, and i++ skips the partner just written.
                if (cardChars[i] != ' ')
                {
                    char suit = cardChars[i];
                    cardChars[i] = cards[i + 1];
                    cardChars[i + 1] = suit;
                    i++;
                }
            }
            return new string(cardChars);
        }

        /// <summary>
        /// Concatenates the card text after the bracket of the flop, turn and river headers found
        /// from index 1 on, and stops at the river. No separator is added between the pieces;
        /// NormalizeCards pairs characters by position, so the joined text still splits into cards.
        /// With no street lines an empty string is passed on.
        /// </summary>
        protected override BoardCards ParseCommunityCards(string[] handLines)
        {
            string boardText = string.Empty;
            for (int i = 1; i < handLines.Length; i++)
            {
                string line = handLines[i];
                string flopCards;
                if (Adda52HandParser.TryParseFlop(line, out flopCards))
                {
                    boardText += flopCards;
                }
                else
                {
                    string turnCard;
                    if (Adda52HandParser.TryParseTurn(line, out turnCard))
                    {
                        boardText += turnCard;
                    }
                    else
                    {
                        string riverCard;
                        if (Adda52HandParser.TryParseRiver(line, out riverCard))
                        {
                            boardText += riverCard;
                            break;
                        }
                    }
                }
            }
            return BoardCards.FromCards(Adda52HandParser.NormalizeCards(boardText));
        }

        /// <summary>
        /// True for the bare hole-cards header or for a flop, turn or river header that passes its
        /// length check.
        /// </summary>
        private bool IsStreetLine(string line)
        {
            return Adda52HandParser.IsHoleCardsHeader(line) || Adda52HandParser.IsFlopLine(line) || this.IsTurnLine(line) || Adda52HandParser.IsRiverLine(line);
        }

        private static bool IsRiverLine(string line)
        {
            return Adda52HandParser.IsCompactRiverLine(line) || Adda52HandParser.IsSpacedRiverLine(line);
        }

        /// <summary>
        /// The prefix alone is not enough: the whole line's length, counted after ReplaceTens so a
        /// ten takes one character, must equal a fixed value. That length separates the compact and
        /// spaced forms of each street, and a line with the right prefix but another length counts
        /// as no street at all.
        /// </summary>
        private static bool IsCompactRiverLine(string line)
        {
            return line.StartsWithIgnoreCase("***RIVER*** [") && Adda52HandParser.ReplaceTens(line).Length == 16;
        }

        private static bool IsSpacedRiverLine(string line)
        {
            return line.StartsWithIgnoreCase("*** RIVER *** [") && Adda52HandParser.ReplaceTens(line).Length == 17;
        }

        private bool IsTurnLine(string line)
        {
            return Adda52HandParser.IsCompactTurnLine(line) || Adda52HandParser.IsSpacedTurnLine(line);
        }

        private static bool IsCompactTurnLine(string line)
        {
            return line.StartsWithIgnoreCase("***TURN*** [") && Adda52HandParser.ReplaceTens(line).Length == 15;
        }

        private static bool IsSpacedTurnLine(string line)
        {
            return line.StartsWithIgnoreCase("*** TURN *** [") && Adda52HandParser.ReplaceTens(line).Length == 16;
        }

        private static bool IsFlopLine(string line)
        {
            return Adda52HandParser.IsCompactFlopLine(line) || Adda52HandParser.IsSpacedFlopLine(line);
        }

        private static bool IsCompactFlopLine(string line)
        {
            return line.StartsWithIgnoreCase("***FLOP*** [") && Adda52HandParser.ReplaceTens(line).Length == 18;
        }

        private static bool IsSpacedFlopLine(string line)
        {
            return line.StartsWithIgnoreCase("*** FLOP *** [") && Adda52HandParser.ReplaceTens(line).Length == 19;
        }

        /// <summary>
        /// Matches only the exact header with nothing after it; lines that carry cards go through
        /// IsHoleCardsLine.
        /// </summary>
        private static bool IsHoleCardsHeader(string line)
        {
            return line == "*** HOLE CARDS ***";
        }

        private static bool IsHoleCardsLine(string line)
        {
            return Adda52HandParser.IsCompactHoleCardsLine(line) || Adda52HandParser.IsSpacedHoleCardsLine(line);
        }

        private static bool IsCompactHoleCardsLine(string line)
        {
            // Either of two total lengths is accepted for each hole-cards form.
            return line.StartsWithIgnoreCase("*** HOLE CARDS ***[") && (Adda52HandParser.ReplaceTens(line).Length == 25 || Adda52HandParser.ReplaceTens(line).Length == 29);
        }

        private static bool IsSpacedHoleCardsLine(string line)
        {
            return line.StartsWithIgnoreCase("*** HOLE CARDS *** [") && (Adda52HandParser.ReplaceTens(line).Length == 26 || Adda52HandParser.ReplaceTens(line).Length == 28);
        }

        private static bool IsCollectLine(string line)
        {
            return Adda52HandParser.IsSeatCollectLine(line) || Adda52HandParser.IsPlainCollectLine(line);
        }

        /// <summary>
        /// Seat-style collect lines are a subset of plain ones, since "(#" also starts with "(".
        /// </summary>
        private static bool IsSeatCollectLine(string line)
        {
            return line.StartsWithIgnoreCase("(#") && line.ContainsIgnoreCase(" collects ");
        }

        private static bool IsPlainCollectLine(string line)
        {
            return line.StartsWithIgnoreCase("(") && line.ContainsIgnoreCase(" collects ");
        }

        private static bool IsShowLine(string line)
        {
            return line.ContainsIgnoreCase(": shows");
        }

        private static bool IsRefundLine(string line)
        {
            return line.ContainsIgnoreCase(": Refund ");
        }

        /// <summary>
        /// Fold and check markers must end the line, while raise, call and bet markers may appear
        /// anywhere in it, case-insensitive.
        /// </summary>
        private static bool IsFoldLine(string line)
        {
            return line.EndsWithIgnoreCase(": folds");
        }

        private static bool IsCheckLine(string line)
        {
            return line.EndsWithIgnoreCase(": checks");
        }

        private static bool IsRaiseLine(string line)
        {
            return line.ContainsIgnoreCase(": raises ");
        }

        private static bool IsCallLine(string line)
        {
            return line.ContainsIgnoreCase(": calls ");
        }

        private static bool IsBetLine(string line)
        {
            return line.ContainsIgnoreCase(": bets ");
        }

        private static bool IsDealerLine(string line)
        {
            return Adda52HandParser.IsButtonLine(line) || Adda52HandParser.IsSeatButtonLine(line);
        }

        private static bool IsButtonLine(string line)
        {
            return line.EndsWithIgnoreCase(" is the button");
        }

        /// <summary>
        /// Any line starting "Seat #" counts as a button line for IsDealerLine and TryParseDealer.
        /// </summary>
        private static bool IsSeatButtonLine(string line)
        {
            return line.StartsWithIgnoreCase("Seat #");
        }

        private bool IsBlindLine(string line)
        {
            return this.IsSmallBlindLine(line) || this.IsBigBlindLine(line);
        }

        /// <summary>
        /// The "Small blind of" form may appear anywhere in the line, while the ": posts small "
        /// form must start it; big blinds follow the same rule.
        /// </summary>
        private bool IsSmallBlindLine(string line)
        {
            return Adda52HandParser.IsSmallBlindOfLine(line) || Adda52HandParser.IsPostsSmallBlindLine(line);
        }

        private static bool IsSmallBlindOfLine(string line)
        {
            return line.ContainsIgnoreCase(" : Small blind of ");
        }

        private static bool IsPostsSmallBlindLine(string line)
        {
            return line.StartsWithIgnoreCase(": posts small ");
        }

        private bool IsBigBlindLine(string line)
        {
            return Adda52HandParser.IsBigBlindOfLine(line) || Adda52HandParser.IsPostsBigBlindLine(line);
        }

        private static bool IsBigBlindOfLine(string line)
        {
            return line.ContainsIgnoreCase(" : Big blind of ");
        }

        private static bool IsPostsBigBlindLine(string line)
        {
            return line.StartsWithIgnoreCase(": posts big ");
        }

        /// <summary>
        /// True for "*** NAME ***[...]" headers with one or two bracket groups.
        /// </summary>
        private static bool IsStreetHeaderLine(string line)
        {
            return Adda52HandParser.StreetWithNewCardRegex.IsMatch(line) || Adda52HandParser.StreetRegex.IsMatch(line);
        }

        /// <summary>
        /// Shortens "10" to "T" so a ten has the same width as other ranks, both in the length
        /// checks and in NormalizeCards.
        /// </summary>
        private static string ReplaceTens(string text)
        {
            return text.Replace("10", "T");
        }

        /// <summary>
        /// Returns the name found by the showdown match in ParsePlayers, or null while none has
        /// been found.
        /// </summary>
        protected override string GetHeroName(string[] handLines, PlayerList players)
        {
            return this.heroName;
        }

        private bool IsHeroKnown()
        {
            return this.heroName != null;
        }

        /// <summary>
        /// Runs ParseActionLine from startIndex, with the street starting at Preflop. A line that
        /// throws is logged and skipped, so one bad line does not end the hand. Because
        /// ParseActionLine always returns false, the method returns at the last line; the
        /// InvalidHandException is reached only when startIndex is already past the end, for
        /// example when the big blind is on the final line.
        /// </summary>
        public void ParseStreetActions(string[] handLines, ref List<HandAction> actions, int startIndex)
        {
            Street street = Street.Preflop;
            for (int i = startIndex; i < handLines.Length; i++)
            {
                string line = handLines[i];
                try
                {
                    if (this.ParseActionLine(line, ref street, ref actions) || i == handLines.Length - 1)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LogProvider.Log.Error(this, (object)line, ex);
                }
            }
            throw new InvalidHandException(string.Join(Environment.NewLine, handLines));
        }

        /// <summary>
        /// Takes the first line that starts with prefix (case-insensitive), trims the text after
        /// its "-" and converts it with Convert.ChangeType. With no matching line, defaultValue is
        /// returned. The prefix need not include the "-": for "gamecode: " the value still comes
        /// from a "-" on that line.
        /// </summary>
        private static T FindValue<T>(string[] handLines, string prefix, out string line, T defaultValue = default(T))
        {
            line = handLines.FirstOrDefault((string x) => x.StartsWithIgnoreCase(prefix));
            if (string.IsNullOrEmpty(line))
            {
                return defaultValue;
            }
            string value = line.TakeBetween("-", "", false, false, StringComparison.Ordinal, false, false).Trim();
            if (value != null)
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            return defaultValue;
        }

        /// <summary>
        /// Same as FindValue when the matching line itself is not needed.
        /// </summary>
        private static T GetValue<T>(string[] handLines, string prefix, T defaultValue = default(T))
        {
            string line;
            return Adda52HandParser.FindValue<T>(handLines, prefix, out line, defaultValue);
        }

        /// <summary>
        /// The regexes are compiled once for all instances. Both street patterns need "*** ", a
        /// name of upper-case letters, digits or spaces, then " ***" directly followed by "["; the
        /// two-group pattern also needs " [" and a second group at the end.
        /// </summary>
        static Adda52HandParser()
        {
            Adda52HandParser.HandCurrency = Currency.INR;
            Adda52HandParser.HandHeaderRegex = new Regex("^888poker Hand History for Game (?<handId>\\d+)$", RegexOptions.Compiled);
            Adda52HandParser.StreetWithNewCardRegex = new Regex("^\\*\\*\\* (?<street>[A-Z0-9 ]+) \\*\\*\\*\\[(?<cards>[^\\]]+)] \\[(?<newCard>[^\\]]+)\\]$", RegexOptions.Compiled);
            Adda52HandParser.StreetRegex = new Regex("^\\*\\*\\* (?<street>[A-Z0-9 ]+) \\*\\*\\*\\[(?<cards>[^\\]]+)]$", RegexOptions.Compiled);
        }
    }
}
