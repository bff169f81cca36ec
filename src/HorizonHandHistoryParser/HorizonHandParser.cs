/*
 * Turns one hand history, given as an array of text lines, into the parser library's game, player,
 * action, board and tournament objects by overriding the per-field parse steps of
 * HandHistoryParserBase. The header line at index 0 feeds the hand id, game type, limits, seat
 * type, table name, date and tournament data, and the line at index 1 holds the dealer seat. Lines
 * from index 2 on hold seats, posts, street markers, actions and results. ParseActions walks those
 * lines once and tracks the current street and how much each player has put in on that street,
 * which decides how raises and all-ins are recorded. GetHeaderInformation splits the header into "
 * - " separated pieces, and the table-name, tournament and format parsers share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.Exceptions;
using System.Text.RegularExpressions;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Entities;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Linq;

namespace HorizonHandHistoryParser
{
    /// <summary>
    /// Each override reads a fixed position or marker text in the line array, so every method after
    /// IsValidHand assumes at least three lines.
    /// </summary>
    internal class HorizonHandParser : HandHistoryParserBase
    {
        /// <summary>
        /// Compiled once and shared by all instances; only ParseTournamentDescriptor uses it, and
        /// when it does not match, the tournament id is read from the text after '#'.
        /// </summary>
        private static readonly Regex _isTournamentRegEx = new Regex(@"$[\d]+$", RegexOptions.Compiled);

        public override EnumPokerSites SiteName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EnumPokerSites.Horizon; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SupportsTournaments()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SupportsCashGames()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsValidHand(string[] handLines)
        {
            return handLines != null && handLines.Length > 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsValidOrCanceledHand(string[] handLines, out bool isCanceledHand)
        {
            // No canceled-hand marker is looked for, so the out flag is always false and the
            // result depends only on the line count.
            isCanceledHand = false;
            return IsValidHand(handLines);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override GameDescriptor ParseGameDescriptor(string[] handLines)
        {
            GameDescriptor gameDescriptor = base.ParseGameDescriptor(handLines);

            // Only the three fixed-limit game types change; for them both blinds taken from the
            // base descriptor are halved, so a 2/4 pair becomes 1/2, and every other game type is
            // returned unchanged.
            if (gameDescriptor.GameType == GameType.FixedLimitHoldem || gameDescriptor.GameType == GameType.FixedLimitOmaha ||
                gameDescriptor.GameType == GameType.FixedLimitOmahaHiLo)
            {
                gameDescriptor.Limit.SmallBlind /= 2;
                gameDescriptor.Limit.BigBlind /= 2;
            }
            return gameDescriptor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BoardCards ParseCommunityCards(string[] handLines)
        {
            // The board starts empty and grows in file order, flop then turn then river, so a hand
            // that ends preflop returns an empty board.
            BoardCards boardCards = BoardCards.ForPreflop();
            foreach (string line in handLines)
            {
                if (line.StartsWith("*** FLOP ***", StringComparison.OrdinalIgnoreCase) ||
                    line.StartsWith("*** TURN ***", StringComparison.OrdinalIgnoreCase) ||
                    line.StartsWith("*** RIVER ***", StringComparison.OrdinalIgnoreCase))
                {
                    // The bracketed card text is required on every street marker line, and a
                    // marker without it throws CardException instead of being skipped.
                    var cardsString = line.TakeBetween("[", "]", true, false, StringComparison.Ordinal);
                    if (string.IsNullOrEmpty(cardsString))
                        throw new CardException(line, "Failed to parse board cards: ");
                    boardCards.AddCards(BoardCards.FromCards(cardsString));
                }
            }
            return boardCards;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime ParseDateUtc(string[] handLines)
        {
            // The date follows the last "CEST[" on the header; the + 5 below skips exactly that
            // five-character marker.
            int dateStringPosition = handLines[0].LastIndexOf("CEST[", StringComparison.OrdinalIgnoreCase);
            if (dateStringPosition < 0)
                throw new ParseHandDateException(handLines[0], "Failed to parse hand date.");

            // The rest is split on ": " (colon plus space), which separates the date from the time
            // because the time's own colons have no space after them, so "Y/M/D: h:m:s" gives two
            // parts.
            string[] dateParts = handLines[0].Substring(dateStringPosition + 5).Trim().Split(new[] { ": " }, StringSplitOptions.None);
            // A second ": " after the marker gives three parts and fails here.
            if (dateParts.Length != 2)
                throw new ParseHandDateException(handLines[0], "Failed to parse local hand date. Invalid string format.");

            string[] shortDates;
            // The separator is the first of '/', '-' or '.' found in the date part; fewer than
            // three pieces makes the indexing below throw IndexOutOfRangeException, and non-digits
            // make int.Parse throw FormatException.
            if (dateParts[0].Contains("/"))
                shortDates = dateParts[0].Split(new[] { '/' });
            else if (dateParts[0].Contains("-"))
                shortDates = dateParts[0].Split(new[] { '-' });
            else if (dateParts[0].Contains("."))
                shortDates = dateParts[0].Split(new[] { '.' });
            else
                throw new ParseHandDateException(handLines[0], "Failed to parse utc hand date. Invalid string format.");

            string[] timeParts;
            // The time part is tested for ':' first, then '-' and '/'; hours, minutes and seconds
            // must all be present for the DateTime call to succeed.
            if (dateParts[1].Contains(":"))
                timeParts = dateParts[1].Split(new[] { ':' });
            else if (dateParts[1].Contains("-"))
                timeParts = dateParts[1].Split(new[] { '-' });
            else if (dateParts[1].Contains("/"))
                timeParts = dateParts[1].Split(new[] { '/' });
            else
                throw new ParseHandDateException(handLines[0], "Failed to parse utc hand date. Invalid string format.");

            // The header time is in the zone it names (CEST) and is converted to UTC from that
            // zone. The date parts are read in year, month, day order.
            return NormalizationHelpers.TimeZoneHelper.ConvertToUtc(
                new DateTime(
                    int.Parse(shortDates[0]),
                    int.Parse(shortDates[1]),
                    int.Parse(shortDates[2]),
                    int.Parse(timeParts[0]),
                    int.Parse(timeParts[1]),
                    int.Parse(timeParts[2])), TimeZones.TimeZoneName.CEST);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int ParseDealerPosition(string[] handLines)
        {
            //Seat 1 is the dealer
            string dealerString = handLines[1];
            int dealerSeat;
            // The seat is the text starting two characters after the last 't' on the second line,
            // so a line ending "seat 4" yields "4"; any later 't' or extra text after the number
            // makes TryParse fail and throws DealerPositionException.
            if (!int.TryParse(dealerString.Substring(dealerString.LastIndexOf('t') + 2), out dealerSeat))
                throw new DealerPositionException(dealerString, "Failed to parse dealer position.");
            return dealerSeat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override GameType ParseGameType(string[] handLines)
        {
            // Only the header line is examined; Holdem variants are tested before any Omaha
            // variant.
            string headerLine = handLines[0];


            // The checks run in order and the first match wins, so a check whose text is part of
            // another game's header excludes that game (the hi-lo checks need "Hi Lo").
            if (headerLine.Contains("Holdem - No Limit"))
                return GameType.NoLimitHoldem;
            // Pot-limit Holdem needs this exact wording, without the dash used by the no-limit
            // header.
            if (headerLine.Contains("Holdem Pot Limit"))
                return GameType.PotLimitHoldem;
            if (headerLine.Contains("FL Holdem"))
                return GameType.FixedLimitHoldem;
            // The first clause catches "Omaha Hi Lo" headers that are not fixed-limit; a pot-limit
            // hi-lo header is not caught here because "Pot Limit" sits between "Omaha" and "Hi
            // Lo".
            if ((headerLine.Contains("Omaha Hi Lo") && !headerLine.Contains("FL Omaha")) || (headerLine.Contains("Omaha - No Limit") && headerLine.Contains("Hi Lo")))
                return GameType.NoLimitOmahaHiLo;
            // Both spellings, with one space or two before "Limit", are accepted for pot-limit
            // hi-lo.
            if ((headerLine.Contains("Omaha Pot Limit") || headerLine.Contains("Omaha Pot  Limit")) && headerLine.Contains("Hi Lo"))
                return GameType.PotLimitOmahaHiLo;
            if (headerLine.Contains("FL Omaha Hi Lo") || headerLine.Contains("FL Omaha - Hi Lo"))
                return GameType.FixedLimitOmahaHiLo;
            // Reached only when no "Hi Lo" text matched above, so this is plain no-limit Omaha.
            if (headerLine.Contains("Omaha - No Limit"))
                return GameType.NoLimitOmaha;
            if (headerLine.Contains("Omaha Pot Limit"))
                return GameType.PotLimitOmaha;
            if (headerLine.Contains("FL Omaha"))
                return GameType.FixedLimitOmaha;

            // A header that matches none of the phrases, such as another game family, stops the
            // whole parse.
            throw new UnrecognizedGameTypeException(headerLine, "No matching GameType found for this hand.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override List<HandAction> ParseActions(string[] handLines, GameType gameType = GameType.Unknown)
        {
            // Actions are numbered in the order they are found, across all streets, starting at 0.
            var handActions = new List<HandAction>();
            Street current = Street.Preflop;
            int actionNumber = 0;
            // Holds what each player has put in on the current street; raise and all-in amounts
            // are measured against it.
            var contributors = new Dictionary<string, decimal>();
            // These flags are never reset, so within one hand any later big-blind post is recorded
            // as RAISE, and likewise any later small-blind post.
            bool sawBet = false, sawRaise = false;
            // Starts at index 2 to skip the header and dealer lines; each remaining line is
            // checked against every action pattern below, not just the first that matches.
            for (int line = 2; line < handLines.Length; line++)
            {
                var currentLine = handLines[line];
                // The hole-cards marker carries no action and does not change the street.
                if (currentLine.ContainsIgnoreCase("*** HOLE CARDS ***"))
                    continue;
                // Each new betting street clears the contributions, so raise and all-in amounts
                // are compared only with money put in on that street.
                if (currentLine.StartsWith("*** FLOP ***"))
                {
                    current = Street.Flop;
                    contributors.Clear();
                }
                else if (currentLine.StartsWith("*** TURN ***"))
                {
                    current = Street.Turn;
                    contributors.Clear();
                }
                else if (currentLine.StartsWith("*** RIVER ***"))
                {
                    current = Street.River;
                    contributors.Clear();
                }
                else if (currentLine.StartsWith("*** SHOW DOWN ***"))
                {
                    // Showdown does not clear contributions, because no betting follows it.
                    current = Street.Showdown;
                }
                else
                {
                    // The player name is the text before the phrase, and the amount is whatever
                    // follows it on the line.
                    if (currentLine.Contains(": posts the ante"))
                    {
                        var playerName = currentLine.Substring(0, currentLine.IndexOf(": posts the ante")).Trim();
                        decimal anteAmount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween("posts the ante", string.Empty, true, false, StringComparison.Ordinal), out anteAmount))
                            throw new HandActionException(currentLine, "Failed to parse ante amount.");
                        handActions.Add(new HandAction(playerName, HandActionType.ANTE, anteAmount, current, actionNumber++));

                        AddPlayerContribution(playerName, anteAmount, ref contributors);
                    }
                    if (currentLine.Contains(": posts the big blind"))
                    {
                        var playerName = currentLine.Substring(0, currentLine.IndexOf(": posts the big blind")).Trim();
                        decimal blindAmount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween("posts the big blind", string.Empty, true, false, StringComparison.Ordinal), out blindAmount))
                            throw new HandActionException(currentLine, "Failed to parse big blind.");
                        // The first big blind is BIG_BLIND; any later big-blind post in the hand
                        // is recorded as RAISE.
                        handActions.Add(new HandAction(playerName, sawRaise ? HandActionType.RAISE : HandActionType.BIG_BLIND, blindAmount, current, actionNumber++));

                        AddPlayerContribution(playerName, blindAmount, ref contributors);

                        sawRaise = true;
                    }
                    if (currentLine.Contains(": posts the small blind"))
                    {
                        var playerName = currentLine.Substring(0, currentLine.IndexOf(": posts the small blind")).Trim();
                        decimal blindAmount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween("posts the small blind", string.Empty, true, false, StringComparison.Ordinal), out blindAmount))
                            throw new HandActionException(currentLine, "Failed to parse small blind.");
                        // The first small blind is SMALL_BLIND; a second small-blind post is
                        // recorded as RAISE.
                        handActions.Add(new HandAction(playerName, sawBet ? HandActionType.RAISE : HandActionType.SMALL_BLIND, blindAmount, current, actionNumber++));

                        AddPlayerContribution(playerName, blindAmount, ref contributors);

                        sawBet = true;
                    }

                    if (currentLine.Contains(": posts small & big blinds"))
                    {
                        var actionStartPosition = currentLine.IndexOf(": posts small & big blinds");
                        var playerName = currentLine.Substring(0, actionStartPosition).Trim();
                        // The text after the phrase has '$' removed and is split on single spaces;
                        // piece 0 is read as the small blind and piece 1, if present, as the big
                        // blind.
                        var amounts = currentLine.Substring(actionStartPosition).Replace(": posts small & big blinds", string.Empty).Replace("$", string.Empty).Split(' ');
                        decimal sbAmount;
                        if (!ParserUtils.TryParseMoney(amounts[0], out sbAmount))
                            throw new HandActionException(currentLine, "Failed to parse blinds.");

                        if (amounts.Length > 1)
                        {
                            decimal bbAmount;
                            if (!ParserUtils.TryParseMoney(amounts[1], out bbAmount))
                                throw new HandActionException(currentLine, "Failed to parse blinds.(2)");

                            // One POSTS action carries the sum, but only the big blind counts
                            // toward the street contribution, so posting 0.25 and 0.50 records
                            // 0.75 and a contribution of 0.50.
                            handActions.Add(new HandAction(playerName, HandActionType.POSTS, sbAmount + bbAmount, current, actionNumber++));

                            AddPlayerContribution(playerName, bbAmount, ref contributors);
                        }
                        else
                            handActions.Add(new HandAction(playerName, HandActionType.POSTS, sbAmount, current, actionNumber++));
                    }
                    // Fold and check lines are matched by their ending, ignoring case, and are
                    // recorded with a zero amount.
                    if (currentLine.EndsWith("folds", StringComparison.OrdinalIgnoreCase))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf("folds")).Trim();
                        handActions.Add(new HandAction(playerName, HandActionType.FOLD, 0, current, actionNumber++));
                    }
                    if (currentLine.EndsWith("checks", StringComparison.OrdinalIgnoreCase))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf("checks")).Trim();
                        handActions.Add(new HandAction(playerName, HandActionType.CHECK, 0, current, actionNumber++));
                    }

                    // Bets and calls add their full amount to the player's street total.
                    if (currentLine.Contains(": bets"))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(": bets")).Trim();
                        decimal amount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween(": bets", string.Empty, false, false, StringComparison.Ordinal), out amount))
                            throw new HandActionException(currentLine, "Failed to parse bet.");

                        handActions.Add(new HandAction(playerName, HandActionType.BET, amount, current, actionNumber++));

                        AddPlayerContribution(playerName, amount, ref contributors);
                    }
                    if (currentLine.Contains(": calls"))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(": calls")).Trim();
                        decimal amount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween(": calls", string.Empty, false, false, StringComparison.Ordinal), out amount))
                            throw new HandActionException(currentLine, "Failed to parse call.");

                        handActions.Add(new HandAction(playerName, HandActionType.CALL, amount, current, actionNumber++));

                        AddPlayerContribution(playerName, amount, ref contributors);
                    }
                    // The raise amount on the line is read as the player's total for the street,
                    // not the increment.
                    if (currentLine.Contains(": raises"))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(": raises")).Trim();
                        decimal amount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween(": raises", string.Empty, false, false, StringComparison.Ordinal), out amount))
                            throw new HandActionException(currentLine, "Failed to parse raise.");

                        // Example: a player who posted a big blind of 1 and then "raises 4" gets
                        // an action of 3, and the street total becomes 4.
                        decimal amountToAdd = contributors.ContainsKey(playerName) ? amount - contributors[playerName] : amount;
                        handActions.Add(new HandAction(playerName, HandActionType.RAISE, amountToAdd, current, actionNumber++));

                        AddPlayerContribution(playerName, amountToAdd, ref contributors);
                    }

                    // All-ins are classified against the largest street contribution before this
                    // player's amount is added.
                    if (currentLine.Contains(": all-in"))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(": all-in")).Trim();
                        decimal amount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween(": all-in", string.Empty, false, false, StringComparison.Ordinal), out amount))
                            throw new HandActionException(currentLine, "Failed to parse all-in.");

                        decimal highestContribution = contributors.MaxOrDefault(x => x.Value);
                        decimal playersContribution = contributors.ContainsKey(playerName)? contributors[playerName] : decimal.Zero;
                        
                        // A zero maximum means nobody has bet yet, so the all-in is a BET.
                        // Otherwise, with a maximum of 6 and this player already in for 2, an
                        // all-in of 4 reaches 6 and is a CALL, while an all-in of 5 reaches 7 and
                        // is a RAISE.
                        if (highestContribution == decimal.Zero)
                            handActions.Add(new AllInAction(playerName, amount, current, true, HandActionType.BET, actionNumber++));
                        else if (highestContribution >= (amount + playersContribution))
                            handActions.Add(new AllInAction(playerName, amount, current, false, HandActionType.CALL, actionNumber++));
                        else
                            handActions.Add(new AllInAction(playerName, amount, current, true, HandActionType.RAISE, actionNumber++));
                        
                        // Unlike a raise, the full all-in amount is added to the player's street
                        // total.
                        AddPlayerContribution(playerName, amount, ref contributors);
                    }
                    // The name is the text before the phrase and the amount is read from after the
                    // opening parenthesis.
                    if (currentLine.Contains(" Uncalled bet ("))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(" Uncalled bet (")).Trim();
                        decimal amount;
                        if (!ParserUtils.TryParseMoney(currentLine.TakeBetween("(", string.Empty, false, false, StringComparison.Ordinal), out amount))
                            throw new HandActionException(currentLine, "Failed to parse uncalled bet.");

                        handActions.Add(new HandAction(playerName, HandActionType.UNCALLED_BET, amount, current, actionNumber++));
                    }

                    // Shows and mucks are filed under Street.Summary with no amount, whatever
                    // street the loop is on.
                    if (currentLine.Contains(" shows "))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(" shows ")).Trim();
                        handActions.Add(new HandAction(playerName, HandActionType.SHOW, 0, Street.Summary, actionNumber++));
                    }

                    if (currentLine.Contains(" mucks "))
                    {
                        string playerName = currentLine.Substring(0, currentLine.IndexOf(" mucks ")).Trim();
                        handActions.Add(new HandAction(playerName, HandActionType.MUCKS, 0, Street.Summary, actionNumber++));
                    }

                    // The phrases are tried in this order, and the break below keeps one winnings
                    // action per line even if several phrases appear.
                    var phraseTokens = new[] { " collected ", " won (", " wins " };
                    foreach (var phrase in phraseTokens)
                    {
                        if (currentLine.Contains(phrase))
                        {
                            // LastIndexOf takes the name as everything before the final occurrence
                            // of the phrase.
                            string playerName = currentLine.Substring(0, currentLine.LastIndexOf(phrase)).Trim();
                            decimal won;
                            // Appending "XX" gives TakeBetween an end marker, so the amount runs
                            // from the phrase to the end of the original line.
                            if (!ParserUtils.TryParseMoney((currentLine + "XX").TakeBetween(phrase, "XX", true, false, StringComparison.Ordinal), out won))
                                throw new HandActionException(currentLine, "Failed to parse won line." + phrase.Trim() + ".");

                            handActions.Add(new WinningsAction(playerName, HandActionType.WINS, won, 0, actionNumber++));
                            break;
                        }
                    }
                }
            }

            //group the winnings per person
            var winningPlayerNames = handActions.Where(x => x.IsWinningsAction).GroupBy(x => x.PlayerName).Where(x => x.Count() > 1).ToArray();
            // A player with several win lines ends with one action: the first keeps the sum, so
            // wins of 3 and 2 become 5, and the others are removed. ToArray fixes the groups
            // before handActions changes.
            foreach (var winnerGroup in winningPlayerNames)
            {
                var firstOne = winnerGroup.First();
                foreach (var other in winnerGroup.Skip(1))
                {
                    firstOne.Amount += other.Amount;
                    handActions.Remove(other);
                }
            }
            return handActions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string ParseHandId(string[] handLines)
        {
            // The id is the text from index 5 up to the first space on the header.
            var firstLine = handLines[0];
            int position = firstLine.IndexOf(' ');
            string handId = handLines[0].Substring(5, position - 5);
            // When the first space is exactly at index 5 the id is empty and HandIdException is
            // thrown.
            if (string.IsNullOrEmpty(handId))
                throw new HandIdException(firstLine, "Failed to parse hand id.");
            return handId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string ParseHeroName(string[] handLines, PlayerList playerList)
        {
            // The search stops at the first "Dealt to" line or at the hole-cards marker, whichever
            // comes first.
            for (int line = 2; line < handLines.Length; line++)
            {
                var input = handLines[line];
                if (input.StartsWith("Dealt to", StringComparison.OrdinalIgnoreCase))
                {
                    var someVars = new
                    {
                        PlayerName = input.TakeBetween("Dealt to", "[", false, true, StringComparison.Ordinal)
                    };

                    // Besides returning the name, this sets the matching player's hole cards, so
                    // playerList is changed here.
                    Player hero = playerList.FirstOrDefault((Player p) => p.PlayerName == someVars.PlayerName);
                    if (hero != null)
                    {
                        var heroHands = input.TakeBetween("[", "]", true, false, StringComparison.Ordinal);
                        if (!string.IsNullOrEmpty(heroHands))
                        {
                            hero.HoleCards = HoleCards.FromCards(someVars.PlayerName, heroHands);
                        }
                    }
                    // The name is returned even when no seated player has it, and then no cards
                    // are set.
                    return someVars.PlayerName;
                }
                if (input.StartsWith("*** HOLE CARDS ***", StringComparison.Ordinal))
                {
                    break;
                }
            }
            // An empty string means no hero line was found before the hole-cards marker.
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Limit ParseLimit(string[] handLines)
        {
            // The limits come from the second-to-last " - " piece of the full header, cut at its
            // first space; for example "$0.50/$1.00 ..." gives the pair $0.50 and $1.00.
            string[] headerInformation = handLines[0].Split(new[] { " - " }, StringSplitOptions.None);
            if (headerInformation.Length < 3)
                throw new LimitException(handLines[0], "Failed to parse limits.");

            string limitString = headerInformation[headerInformation.Length - 2];
            limitString = limitString.Substring(0, limitString.IndexOf(' '));
            string[] smallBlindAndBigBlind = limitString.Split(new[] { '/' });
            if (smallBlindAndBigBlind.Length != 2 && smallBlindAndBigBlind.Length != 3)
                throw new LimitException(handLines[0], "Failed to parse limits, invalid string format.");

            // With three slash-separated pieces the first is skipped and the last two are used as
            // the small and big blind.
            int smallBlindIndex = smallBlindAndBigBlind.Length == 2 ? 0 : 1;
            int bigBlindIndex = smallBlindAndBigBlind.Length == 2 ? 1 : 2;

            decimal smallBlind, bigBlind;
            if (!ParserUtils.TryParseMoney(smallBlindAndBigBlind[smallBlindIndex], out smallBlind))
                throw new LimitException(handLines[0], "Failed to parse small blind.");
            if (!ParserUtils.TryParseMoney(smallBlindAndBigBlind[bigBlindIndex], out bigBlind))
                throw new LimitException(handLines[0], "Failed to parse big blind.");

            // The currency is always USD, whatever symbol the header shows.
            return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, Currency.USD);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PlayerList ParsePlayers(string[] handLines)
        {
            var playerList = new PlayerList();
            for (int line = 2; line < handLines.Length; line++)
            {
                var currentLine = handLines[line];
                // Each Seat line adds one player, and duplicate seats or names are not checked.
                if (currentLine.StartsWith("Seat", StringComparison.OrdinalIgnoreCase))
                {
                    var seatNumberString = currentLine.TakeBetween("Seat", ":", false, false, StringComparison.Ordinal);
                    int seatNumber;
                    if (string.IsNullOrEmpty(seatNumberString) || !int.TryParse(seatNumberString, out seatNumber))
                        throw new PlayersException(currentLine, "Failed to parse player seat position.");

                    // The name is taken between the first ": " and "(", and the balance from
                    // inside the parentheses after "CHIP", ")" and "XX" are removed.
                    var playerName = currentLine.TakeBetween(": ", "(", false, true, StringComparison.Ordinal);
                    if (string.IsNullOrEmpty(playerName))
                        throw new PlayersException(currentLine, "Failed to parse player name.");

                    decimal balance;
                    if (!ParserUtils.TryParseMoney(currentLine.TakeBetween("(", ")", true, false, StringComparison.Ordinal).Replace("CHIP", string.Empty).Replace(")", string.Empty).Replace("XX", string.Empty), out balance))
                        throw new PlayersException(currentLine, "Failed to parse player balance.");

                    var player = new Player(playerName, balance, seatNumber);
                    playerList.Add(player);
                }

                // The dealer line can also carry hole cards; the name is the text before its last
                // ':'.
                if (currentLine.IndexOf(" as the Dealer", StringComparison.OrdinalIgnoreCase) > 0 || currentLine.IndexOf(" as the Dealer ( CHIP )", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    var someVars = new
                    {
                        PlayerName = currentLine.Substring(0, currentLine.LastIndexOf(":", StringComparison.OrdinalIgnoreCase))
                    };
                    // The lookup only sees players added from earlier lines, so the Seat line must
                    // come before this line for the cards to be set.
                    Player hero = playerList.FirstOrDefault((Player p) => p.PlayerName == someVars.PlayerName);
                    if (hero != null)
                    {
                        var heroHands = currentLine.TakeBetween("[", "]", true, false, StringComparison.Ordinal);
                        if (!string.IsNullOrEmpty(heroHands))
                        {
                            hero.HoleCards = HoleCards.FromCards(someVars.PlayerName, heroHands);
                        }
                    }
                }
            }
            return playerList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PokerFormat ParsePokerFormat(string[] handLines)
        {
            // The format depends only on the header: a '#' in the first header piece marks a
            // tournament.
            if (IsTournament(handLines))
                return PokerFormat.Tournament;
            return PokerFormat.CashGame;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SeatType ParseSeatType(string[] handLines)
        {
            //8-max Hold'em No Limit - * Blind / Ante $0.02 / $0.05 - 2009/06/30 09:05:10 (ET)
            string headerString = handLines[0];
            // Fixed phrases are tried first; "Short Handed" also means 6 seats.
            if (headerString.IndexOf("10-max", StringComparison.OrdinalIgnoreCase) >= 0)
                return SeatType.FromMaxPlayers(10);
            if (headerString.IndexOf("9-max", StringComparison.OrdinalIgnoreCase) >= 0)
                return SeatType.FromMaxPlayers(9);
            if (headerString.IndexOf("8-max", StringComparison.OrdinalIgnoreCase) >= 0)
                return SeatType.FromMaxPlayers(8);
            if (headerString.IndexOf("6-max", StringComparison.OrdinalIgnoreCase) >= 0 || headerString.IndexOf("Short Handed", StringComparison.OrdinalIgnoreCase) >= 0)
                return SeatType.FromMaxPlayers(6);
            if (headerString.IndexOf("3-max", StringComparison.OrdinalIgnoreCase) >= 0)
                return SeatType.FromMaxPlayers(3);

            // The fallback reads the single digit just before "-max", so "4-max" gives 4; a 0
            // there is taken as 10, and a header without "-max" leaves 0.
            int maxPlayers = 0;
            int max = headerString.IndexOf("-max", StringComparison.OrdinalIgnoreCase);
            if (max > 0)
            {
                // int.Parse throws FormatException if the character before "-max" is not a digit.
                maxPlayers = int.Parse(headerString.Substring(max - 1, 1));
                if (maxPlayers == 0)
                {
                    maxPlayers = 10;
                }
            }
            return SeatType.FromMaxPlayers(maxPlayers);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateSeatType(HandHistory handHistory)
        {
            // Only a seat type still unknown after header parsing is replaced, using the highest
            // seat number seen.
            if (!handHistory.GameDescription.SeatType.IsUnknown)
                return;
            // Example: a highest seat of 7 gives 8 seats and 5 gives 6; a highest seat of 3 gives
            // 3 only in tournaments and otherwise 2, as does any lower value or an empty player
            // list.
            var mostPlayers = handHistory.Players.MaxOrDefault(player => player.SeatNumber);
            if (mostPlayers > 9)
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(10);
            else if (mostPlayers > 8)
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(9);
            else if (mostPlayers > 6)
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(8);
            else if (mostPlayers > 3)
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(6);
            else if (mostPlayers > 2 && handHistory.GameDescription.IsTournament)
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(3);
            else
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string ParseTableName(string[] handLines)
        {
            //Table RedirectedWide Hold'em No Limit - Blinds $0.50/$1.00
            var headerInformation = GetHeaderInformation(handLines);
            // The name is the third piece from the end of the header split on " - ", so fewer than
            // three pieces cannot hold it.
            if (headerInformation.Length < 3)
                throw new TableNameException(handLines[0], "Failed to parse table name.");

            string tableName = headerInformation[headerInformation.Length - 3].Trim();
            // A leading quote is removed together with the character after it.
            if (tableName.StartsWith("\"", StringComparison.Ordinal))
            {
                tableName = tableName.Substring(2);
            }

            return tableName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TableType ParseTableType(string[] handLines)
        {
            // Every table is reported as Regular; nothing in the hand is read.
            return TableType.FromTableTypeDescriptions(new[] { TableTypeDescription.Regular });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
        {
            var headerInformation = GetHeaderInformation(handLines);
            // Quotes and asterisks are removed before the '#' is located, the same cleanup
            // IsTournament uses.
            string firstTourneyString = headerInformation[0].Replace("\"", string.Empty).Replace("*", string.Empty);

            Match tourneyNumber = _isTournamentRegEx.Match(headerInformation[0]);

            // Without a regex match, the id starts two characters after '#', skipping the '#' and
            // the next character, and is trimmed.
            string tournamentId = tourneyNumber.Success ?
                tourneyNumber.Groups["tourneyId"].Value :
                firstTourneyString.Substring(firstTourneyString.IndexOf("#") + 2).Trim();

            // The buy-in stays at zero prize and zero rake unless the header matches the shape
            // checked below.
            Buyin buyIn = Buyin.FromBuyinRake(decimal.Zero, decimal.Zero, Currency.USD);

            // The buy-in is read only when the header has exactly seven pieces and the third
            // contains the marker text; it must split on '+' into prize and rake.
            if (headerInformation.Length == 7 && headerInformation[2].Contains("â‚¬Buy-In:â‚¬"))
            {
                var split = headerInformation[2].Split(new[] { '+' });
                if (split.Length == 2)
                {
                    decimal prize;
                    if (!ParserUtils.TryParseMoney(split[0].Trim(), out prize))
                        throw new BuyinException(handLines[0], "Failed to parse buyin prize amount.");
                    decimal rake;
                    if (!ParserUtils.TryParseMoney(split[1].Trim(), out rake))
                        throw new BuyinException(handLines[0], "Failed to parse buyin rake amount.");
                    buyIn.PrizePoolValue = prize;
                    buyIn.Rake = rake;
                }
            }

            // The name is the first piece with "#" plus the id removed; a leading quote is cut
            // together with the next character.
            string tournamentName = headerInformation[0].Replace("#" + tournamentId, string.Empty).Trim();
            if (tournamentName.StartsWith("\"", StringComparison.Ordinal))
            {
                tournamentName = tournamentName.Substring(2);
            }

            var td = new TournamentDescriptor
            {
                TournamentId = tournamentId,
                Speed = ParserUtils.ParseTournamentSpeed(headerInformation[0]),
                TournamentName = tournamentName,
                BuyIn = buyIn
            };

            // Scanning runs upward from the last line to index 1 and stops at the final-table
            // line. Each matching line overwrites the values, so the topmost match in range wins.
            for (int line = handLines.Length - 1; line > 0; line--)
            {
                if (handLines[line].Contains(" finished the tournament"))
                {
                    int totalPlayers;
                    if (int.TryParse(handLines[line].TakeBetween(" finished the tournament in ", " place", false, false, StringComparison.Ordinal), out totalPlayers))
                    {
                        td.TotalPlayers = totalPlayers;
                        int position;
                        // A finish position is read only when the number read above is greater
                        // than 1.
                        if (totalPlayers > 1 && int.TryParse(handLines[line].TakeBetween(" finished the tournament", " finished the tournament in ", false, false, StringComparison.Ordinal), out position))
                        {
                            td.FinishPosition = position;
                        }
                    }
                    continue;
                }
                if (handLines[line].StartsWith("Table *** FINAL TABLE ***", StringComparison.OrdinalIgnoreCase))
                {
                    break;
                }
            }
            return td;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string ParseTournamentPremiumAmount(string line)
        {
            // Everything from "Tournament Structure" to the end of the line is returned, or an
            // empty string when the phrase is absent.
            int structureStart = line.IndexOf("Tournament Structure");
            if (structureStart < 0)
                return string.Empty;

            return line.Substring(structureStart);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsTournament(string[] handLines)
        {
            var headerInformation = GetHeaderInformation(handLines);
            // The '#' must be past index 0; an empty split result counts as a cash game.
            return headerInformation.Length != 0 && headerInformation[0].Replace("\"", string.Empty).Replace("*", string.Empty).IndexOf("#", StringComparison.Ordinal) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] GetHeaderInformation(string[] handLines)
        {
            string headerLine = handLines[0];
            // Skipping IndexOf(": ") + 3 drops the colon, the space and one more character; a
            // header without ": " gets -1 + 3, so the split starts at index 2.
            return headerLine.Substring(headerLine.IndexOf(": ") + 3).Split(new[] { " - " }, StringSplitOptions.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddPlayerContribution(string playerName, decimal amount, ref Dictionary<string, decimal> contributors)
        {
            // The first amount creates the player's entry, and later amounts add to it until the
            // street changes.
            if (!contributors.ContainsKey(playerName))
            {
                contributors.Add(playerName, amount);
                return;
            }
            contributors[playerName] += amount;
        }
    }
}
