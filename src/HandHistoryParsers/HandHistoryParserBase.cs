/*
 * Parses hand histories in one text layout, from raw text down to actions. Raw text is cut into
 * hands at fixed start markers, or into blocks of lines at blank lines, and each hand's lines are
 * then read for header fields (id, date, table, seats, game type, limit, buy-in), players,
 * actions, board and totals. ParseHandActions chains FindActionStartIndex, ParseBlindsAndActions,
 * ParseStreets and ParseShowdownActions; each returns the index where the next one starts, and a
 * street is carried between them. Tournament summaries go their own way, through tournamentMarkers
 * and handSplitter, which the constructor sets and SetTournamentMarkers replaces. Most lines are
 * classified by their last character or by fixed offsets, so lines must keep the exact layout the
 * code expects.
 */
#region using directives

using LeakBuster.Common.Extensions;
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
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Common.Log;
using LeakBuster.Entities;

#endregion


namespace HandHistoryParsers
{
    /// <summary>
    /// Serves many sites: the site passed in is what SiteName reports. Subclasses can change split
    /// markers, the six-max test, the tournament offset, the blind-limit reader, the action-line
    /// test and the street and showdown loops through the virtual and protected members.
    /// </summary>
    internal class HandHistoryParserBase : HandHistories.Parser.Parsers.Base.HandHistoryParserBase, ParserContracts.IHandParser
    {
        /// <summary>
        /// Used only by ParseDateUtc, and only when the header time carries the zone word "ET". The
        /// lookup runs once, when the type is initialized, so an id the system lacks surfaces as a
        /// type initialization failure on first use of the class.
        /// </summary>
        private static readonly TimeZoneInfo ServerTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");

        /// <summary>
        /// Default hand-start strings returned by GetSplitMarkers. SplitUpMultipleHands tries them
        /// in array order at each position and takes the first that matches, so if one marker is a
        /// prefix of a later one, the earlier one wins.
        /// </summary>
        private static readonly string[] SplitMarkers =
        {
            "HAND_START_MARKER_1",
            "HAND_START_MARKER_2",
            "HAND_START_MARKER_3",
            "HAND_START_MARKER_4",
            "HAND_START_MARKER_5",
            "HAND_START_MARKER_6",
            "HAND_START_MARKER_7",
            "HAND_START_MARKER_8",
            "HAND_START_MARKER_9",
            "HAND_START_MARKER_10",
            "HAND_START_MARKER_11",
            "HAND_START_MARKER_12"
        };

        /// <summary>
        /// Line prefixes (case-insensitive) that mark a tournament summary; read by
        /// IsTournamentSummary and ParseTournamentHand.
        /// </summary>
        private string[] tournamentMarkers;
        /// <summary>
        /// The text at which RemoveTextBeforeFirstHand cuts off leading junk.
        /// </summary>
        private string handSplitter;

        /// <summary>
        /// An opening "(" or "[" and a run of digits (group tSNra1hRGV), then a space and one of
        /// the listed words, then any text, then a space and a digits-and-commas amount (group
        /// XYYraJw7FG). A space and one of the listed currency words must follow the amount; the
        /// lookahead checks them without taking them. Dots are not in the amount's class. Built
        /// once and compiled, so repeated summary lines don't rebuild it.
        /// </summary>
        private static readonly Regex TournamentFinishRegex = new Regex(
            @"(\(|\[)(?<tSNra1hRGV>[\d]+) (Tournament|MTT|SNG|STT|SCOOP|Rebuy|Turbo|Knockout|Single|knock)(?:.*) (?<XYYraJw7FG>[\d\,]+)(?=( (USD|Play Chips|GBP|EUR|Order|RSD|PLAY|EUR|RUB|Dollars|руб|INR|Chips)))",
            RegexOptions.Compiled);

        private readonly NumberFormatInfo numberFormat = new NumberFormatInfo
        {
            NegativeSign = ",-",
            CurrencyDecimalSeparator = ".",
            CurrencyGroupSeparator = ",",
            CurrencySymbol = ","
        };

        /// <summary>
        /// When true, ParseBuyin throws BuyinException for a buy-in field that '+' does not split
        /// into two or three parts. When false, such a field gives a zero buy-in.
        /// </summary>
        protected readonly bool StrictBuyin;
        /// <summary>
        /// Returned by SiteName and written into the GameDescriptor that ParseTournamentHand
        /// builds.
        /// </summary>
        private readonly EnumPokerSites siteName;
        
        public override bool IsCashGameSupported() { return true; }
        public override bool IsTournamentSupported() { return true; }
        public override bool IsSplitPotSupported() { return true; }

        /// <summary>
        /// Reports the site given to the constructor, so one parser class serves every site that
        /// the factory maps to it.
        /// </summary>
        public override EnumPokerSites SiteName
        {
            get { return this.siteName; }
        }

        /// <summary>
        /// Called once for each SplitUpMultipleHands call; override it to give a subclass its own
        /// hand-start strings without touching the scan.
        /// </summary>
        protected virtual string[] GetSplitMarkers()
        {
            return SplitMarkers;
        }

        /// <summary>
        /// Defaults to the PokerStars site and lenient buy-in parsing. The four tournament prefixes
        /// and the hand splitter set here stay in force until a subclass calls
        /// SetTournamentMarkers.
        /// </summary>
        public HandHistoryParserBase(EnumPokerSites site = EnumPokerSites.PokerStars, bool strictBuyin = false)
        {
            this.tournamentMarkers = 
                new[]
                {
                    "PokerStars Home Game #",
                    "PokerStars Tournament #",
                    "PokerStars Hand #",
                    "PokerStars Spin & Go Hand"
                };
            this.handSplitter = "PokerStars Game #";
            this.siteName = site; 
            this.StrictBuyin = strictBuyin;
        }

        /// <summary>
        /// Null or empty input gives an empty sequence. If any of the first ten trimmed lines
        /// starts with a tournament marker, the whole text is one summary and comes back unsplit.
        /// Otherwise every occurrence of the splitter text is removed, and the remaining text is
        /// scanned for split markers and cut between consecutive starts.
        /// </summary>
        public override IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            if (String.IsNullOrEmpty(rawHandHistories) == true)
            {
                return new string[] { };
            }

            // The trimmed lines serve only the summary test; the hand cuts work on the raw string.
            var handStrings = SplitIntoTrimmedLines(rawHandHistories);

            if (this.IsTournamentSummary(handStrings) == true)
            {
                return new[] { rawHandHistories };
            }

            // The removal happens before the scan, so every offset stored in handStarts refers to
            // the shortened text.
            rawHandHistories = rawHandHistories.Replace("PokerStars Game #", "");

            // index counts the starts found so far and is also the next free slot in handStarts.
            // The array is as long as the text, so it can hold a start at every character.
            var index = 0;
            var length = rawHandHistories.Length;

            var handStarters = GetSplitMarkers();
            var numHandStarters = handStarters.Length;

            // Set handStarts to the maximum number of hands possible
            var handStarts = new int[length];

            // Find all hand histories and allocate them into handStarts
            for (var i = 0; i < length; i++)
            {
                for (var j = 0; j < numHandStarters; j++)
                {
                    var currentHandStarter = handStarters[j];
                    var lengthToMatch = currentHandStarter.Length;

                    // The checks run from cheapest to dearest: first character, room left, full
                    // ordinal compare. Example: with 10 characters left, a 19-character marker
                    // fails the length test, so CompareOrdinal never reads past the end.
                    if (rawHandHistories[i] != currentHandStarter[0] ||
                        lengthToMatch > length - i ||
                        String.CompareOrdinal(rawHandHistories, i, currentHandStarter, 0, lengthToMatch) != 0)
                    {
                        continue;
                    }

                    // The loop then jumps to the last character of the match, and its own i++
                    // resumes just past it, so matches never overlap. Example: a 19-character
                    // marker found at 100 sets i to 118, and the scan goes on at 119.
                    handStarts[index++] = i;
                    i += lengthToMatch - 1;
                    break;
                }
            }

            // If we have no hand starts, no hand histories
            if (index == 0)
            {
                // Text with no marker at all yields no hands, even if it is not empty.
                return new string[0];
            }

            var ret = new List<string>();
            for (var j = 0; j < index; j++)
            {
                // Each hand but the last ends one character before the next start, which drops the
                // character just before that marker; the last hand runs to the end of the text.
                // Example: starts at 0 and 50 give Substring(0, 49) for the first hand. Trim then
                // strips whitespace at both ends.
                var handString = j == index - 1
                    ? rawHandHistories.Substring(handStarts[j])
                    : rawHandHistories.Substring(handStarts[j], handStarts[j + 1] - handStarts[j] - 1);

                handString = handString.Trim();

                // A hand that holds this literal anywhere after its first character is cut just
                // before it.
                var indexOf = handString.IndexOf("PokerStars Game #3924721162");
                if (indexOf > 0)
                {
                    handString = handString.Substring(0,indexOf);
                }

                ret.Add(handString);
            }

            return ret;
        }

        
        /// <summary>
        /// True only for a first line that starts with "Tournament #". A null line gives false
        /// through ?. and ??. This StartsWith overload compares with the current culture.
        /// </summary>
        public static bool IsHandHeader(string firstLine)
        {
            return firstLine?.StartsWith("Tournament #") ?? false;
        }

        /// <summary>
        /// Lazy iterator: no splitting happens until the caller enumerates. Each line loses
        /// trailing '\r' and spaces; a blank or whitespace line closes the current block. Runs of
        /// blank lines never yield empty blocks, and a last block with no blank line after it is
        /// still returned. Every block is a fresh array, so no empty lines reach the per-hand
        /// parsers.
        /// </summary>
        public override IEnumerable<string[]> SplitIntoHandBlocks(string rawHandHistories)
        {
            var rawHandStrings = TextUtilities.HandTextSplitter.SplitByChar(rawHandHistories, '\n', 10, 2);

            var blockLines = new List<string>(50);

            foreach (var currentLine in rawHandStrings)
            {
                var trimmedLine = currentLine.TrimEnd('\r', ' ');

                if (String.IsNullOrWhiteSpace(trimmedLine))
                {
                    if (blockLines.Count > 0)
                    {
                        yield return blockLines.ToArray();
                        
                        blockLines = new List<string>(50);
                    }

                    continue;
                }

                blockLines.Add(trimmedLine);
            }

            if (blockLines.Count > 0)
            {
                yield return blockLines.ToArray();
            }
        }

        /// <summary>
        /// Reads the number after the last '#' on the second line. Example: "Table 'Main 1' 6-max
        /// Seat #3 is the button" puts the offset just past '#', and NumberParsing.ParseInt reads
        /// from there.
        /// </summary>
        protected override int ParseDealerPosition(string[] handLines)
        {
            var buttonLine = handLines[1];
            var positionPosition = buttonLine.LastIndexOf('#') + 1;

            return NumberParsing.ParseInt(buttonLine, positionPosition);
        }
       
        /// <summary>
        /// Throws ParseHandDateException when the pattern is not found at all.
        /// </summary>
        protected override DateTime ParseDateUtc(string[] handLines)
        {
            // Time first (h:m:s), then an optional zone word, then year, month and day, each
            // separated by any one non-digit.
            const string patternEng = @"(?'hour'\d+):(?'minute'\d+):(?'second'\d+)\s*(?'timezone'\w+)?\s*(?'year'\d+)\D(?'month'\d+)\D(?'day'\d+)";
            var firstLine = handLines[0];
            // RightToLeft makes the match the rightmost one, so when the first line has two times,
            // the last one wins.
            var regex = new Regex(patternEng, RegexOptions.RightToLeft);
            var match = regex.Match(firstLine);

            if (match.Success)
            {
                DateTime? date = null;
                try
                {
                    // Out-of-range parts such as month 13, and numbers too large for int, throw
                    // here. The handler logs the message and wraps it in ParseHandDateException
                    // along with the first line.
                    date = new DateTime(
                        int.Parse(match.Groups["year"].Value),
                        int.Parse(match.Groups["month"].Value),
                        int.Parse(match.Groups["day"].Value),
                        int.Parse(match.Groups["hour"].Value),
                        int.Parse(match.Groups["minute"].Value),
                        int.Parse(match.Groups["second"].Value));
                }
                catch (Exception ex)
                {
                    var log = $"An exception occured trying to parse handHistoryDate: {ex.Message}";
                    LBLogExtensions.Error(LogProvider.Log, log);
                    throw new ParseHandDateException(log, firstLine);
                }
                
                // Only the zone word "ET" converts: the clock value is read as server time and
                // turned into UTC. With any other zone word, or none, the clock value is kept
                // unchanged and only labelled Utc.
                return DateTime.SpecifyKind(match.Groups["timezone"].Success && match.Groups["timezone"].Value == "ET" ? TimeZoneInfo.ConvertTimeToUtc(date.Value, ServerTimeZone) : date.Value, DateTimeKind.Utc);
            }

            throw new ParseHandDateException("Time and Date info could not be matched!", firstLine);
        }

        /// <summary>
        /// Cancelled hands keep whatever Rake and TotalPot they had. Otherwise the scan runs from
        /// the end to the last line whose first character is '*' and whose fifth is 'S', and reads
        /// the line after it. The pot runs from offset 10 to the first space at or after 11, and
        /// the rake is the text after the last space. Example: "Total pot $2.50 | Rake $0.10" gives
        /// pot "$2.50" (offsets 10 to 14) and rake "$0.10". A '*' line needs at least five
        /// characters.
        /// </summary>
        protected override void ParseTotals(string[] handLines, HandHistorySummary handHistorySummary, string heroName)
        {
            if (handHistorySummary.Cancelled == false)
            {
                for (var i = handLines.Length - 1; i >= 0; i--)
                {
                    var currentLine = handLines[i];
                    if (currentLine[0] == '*' && currentLine[4] == 'S') // *** SUMMARY ***
                    {
                        var rakeTotalLine = handLines[i + 1];
                        var rakePos = rakeTotalLine.LastIndexOf(' ');
                        var potEndPos = rakeTotalLine.IndexOf(' ', 11);
                        var rakeString = rakeTotalLine.Substring(rakePos + 1, rakeTotalLine.Length - rakePos - 1);
                        handHistorySummary.Rake = ParserUtils.ParseMoney(rakeString);

                        var potString = rakeTotalLine.Substring(10, potEndPos - 10);
                        handHistorySummary.TotalPot = ParserUtils.ParseMoney(potString);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Tournament only when "Tournament #" occurs after the first character; a line that starts
        /// with it is read as a cash game. ParseTableType and ParseLimit both depend on this.
        /// </summary>
        protected override PokerFormat ParseFormat(string[] handLines)
        {
            if (handLines[0].IndexOf("Tournament #") > 0)
            {
                return PokerFormat.Tournament;
            }

            return PokerFormat.CashGame;
        }

        /// <summary>
        /// Takes the text between the first '#' and the next ':'. Example: "Hand #123456: Hold'em"
        /// gives "123456". A header with no ':' after the '#' makes Substring throw.
        /// </summary>
        protected override string ParseHandId(string[] handLines)
        {
            var startPos = handLines[0].IndexOf("#") + 1;
            var endPos = handLines[0].IndexOf(":", startPos);
            var line = handLines[0];

            return line.Substring(startPos, endPos - startPos);
        }

        /// <summary>
        /// The tournament number runs from GetTournamentInfoOffset to the next comma and goes
        /// through long.Parse, so the stored id is the normalized number text. Speed is always
        /// Regular, and the buy-in comes from ParseBuyin. Example: "... Tournament #987654, $10+$1
        /// USD ..." gives id "987654" and the name "Tournament 987654". Any failure, such as a
        /// missing comma or non-digits, reaches the caller unchanged.
        /// </summary>
        protected override TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
        {
            try
            {
                var startPos = GetTournamentInfoOffset(handLines);
                var endPos = handLines[0].IndexOf(",", startPos, StringComparison.Ordinal);
                var tournamentNumberString = handLines[0].Substring(startPos, endPos - startPos);
                long tournamentNumberLong = 0;

                try
                {
                    tournamentNumberLong = long.Parse(tournamentNumberString);
                }
                catch
                {
                    throw;
                }

                var buyin = ParseBuyin(handLines);
                var tournament = new TournamentDescriptor
                {
                    TournamentId = tournamentNumberLong.ToString(),
                    Speed = TournamentSpeed.Regular,
                    TournamentName = BuildTournamentName(tournamentNumberLong.ToString()),
                    BuyIn = buyin
                };

                return tournament;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Shared by both tournament paths, so the descriptor and the summary name a tournament the
        /// same way.
        /// </summary>
        protected static string BuildTournamentName(string tournamentNumberLong)
        {
            return "Tournament " + tournamentNumberLong;
        }

        /// <summary>
        /// For an ordinary header this is the first character after "Tournament #" (12 characters
        /// past its index). For a home game it is two characters past the first '(' after that
        /// phrase. If "Tournament #" is absent or at index 0, the raw IndexOf result (-1 or 0)
        /// comes back unchanged.
        /// </summary>
        protected virtual int GetTournamentInfoOffset(string[] handLines)
        {
            var startPos = handLines[0].IndexOf("Tournament #");
            var isHomegame = handLines[0].StartsWith("PokerStars Home Game #");
            if (startPos > 0)
            {
                if (isHomegame)
                {
                    startPos = handLines[0].IndexOf("(", startPos) + 2;
                }
                else
                {
                    startPos += 12;
                }
            }

            return startPos;
        }

        /// <summary>
        /// Only the first ten lines count, and the prefix test ignores case; an empty array is
        /// never a summary.
        /// </summary>
        protected override bool IsTournamentSummary(string[] lines)
        {
            return lines.Length != 0 && lines.Take(10).Any(this.StartsWithTournamentMarker);
        }

        /// <summary>
        /// Stores the full text as Summary, finds the tournament id on the first marker line, reads
        /// the finish place from the end of the text, then walks forward from the marker line for
        /// entrants, buy-in, points and the hero's finish and winnings. If no marker line yields an
        /// id, handHistory comes back untouched, with no GameDescription set.
        /// </summary>
        protected override HandHistory ParseTournamentHand(string[] handLines, HandHistory handHistory)
        {
            var tournamentDescriptor = new TournamentDescriptor();
            tournamentDescriptor.Summary = string.Join(Environment.NewLine, handLines);
            int markerLineNumber = 0;
            string tournamentIndicator = null;

            foreach (var currentLine in handLines)
            {
                // A 1-based count of lines read, so after the break it equals the marker line's
                // index plus one, which the later Skip relies on.
                ++markerLineNumber;
                if (tournamentIndicator == null)
                {
                    // The marker is picked on the first line that contains one; the same line then
                    // supplies the id.
                    tournamentIndicator = this.tournamentMarkers.FirstOrDefault(x => currentLine.ContainsIgnoreCase(x));
                    if (tournamentIndicator == null)
                    {
                        continue;
                    }
                }

                var startLocation = currentLine.IndexOf(tournamentIndicator, StringComparison.OrdinalIgnoreCase);
                if (startLocation >= 0)
                {
                    var endLocation = currentLine.IndexOf(",", startLocation);
                    // The id is the text between the end of the marker and the next comma.
                    // Example: "Tournament #2500000, No Limit" with the marker "Tournament #"
                    // gives "2500000". A marker line with no later comma makes Substring throw.
                    tournamentDescriptor.TournamentId = currentLine.Substring(startLocation + tournamentIndicator.Length, endLocation - startLocation - tournamentIndicator.Length);
                    tournamentDescriptor.TournamentName = BuildTournamentName(tournamentDescriptor.TournamentId);
                    break;
                }
            }

            if(string.IsNullOrEmpty(tournamentDescriptor.TournamentId))
                return handHistory;

            // Finish
            for (var i = handLines.Length - 1; i > 0; i--)
            {
                if (handLines[i].StartsWith("Tournament ended. Finished", StringComparison.OrdinalIgnoreCase))
                {
                    // The finish text starts right after the phrase (26 characters) and ends two
                    // characters before the next comma. Example: "Tournament ended. Finished 3rd,
                    // ..." has its comma at 30, so the text is the two characters at 26 and 27, "
                    // 3", which short.TryParse reads as 3.
                    var positionStart = handLines[i].IndexOf(",", "Tournament ended. Finished".Length);
                    var finishString = handLines[i].Substring("Tournament ended. Finished".Length, positionStart - "Tournament ended. Finished".Length - 2);
                    short finishPosition = 0;
                    // A finish that won't parse is logged, and FinishPosition stays 0. The loop
                    // stops at index 1, so the first line is never checked.
                    if (!short.TryParse(finishString, out finishPosition))
                    {
                        LBLogExtensions.Error(LogProvider.Log, string.Format("PokerStars: Error parsing hand summary finish [{0}].", handLines[i]));
                        break;
                    }

                    tournamentDescriptor.FinishPosition = finishPosition;
                    break;
                }
            }

            // Starts at the marker line. markerLineNumber counts lines up to and including it.
            foreach (var currentLine in handLines.Skip(markerLineNumber - 1))
            {
                // pokerstars seems to get number of players at the beginning
                if (tournamentDescriptor.TotalPlayers == 0 && currentLine.IndexOf("entrants", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // The count is the text before the first space, and "entrants" must come after
                    // the start. Once a count is stored, later lines are ignored. Example: "45
                    // entrants" gives 45. Counts with commas, or over 32767, fail here; the line
                    // is logged and skipped, along with every later check on that line.
                    var playerString = new string(currentLine.TakeWhile(x => x != ' ').ToArray());
                    short parsed = 0;
                    if (!short.TryParse(playerString, out parsed))
                    {
                        LBLogExtensions.Error(LogProvider.Log, string.Format("PokerStars: Error parsing hand summary finish [{0}].", currentLine));
                        continue;
                    }

                    tournamentDescriptor.TotalPlayers = parsed;
                }

                if (tournamentDescriptor.BuyIn == null && currentLine.StartsWith("Buy-In: ", StringComparison.OrdinalIgnoreCase))
                {
                    // Drops the text after the last space, then splits on '/'. Example: "Buy-In:
                    // $10.00/$1.00 USD" becomes "$10.00/$1.00": buy-in 10, rake 1, currency from
                    // the first part. Any count other than two parts stores a zero buy-in with
                    // Currency.All. Only the first usable Buy-In line counts.
                    var buyInString = currentLine.Substring("Buy-In: ".Length);
                    var commaPosition = buyInString.LastIndexOf(' ');
                    if (commaPosition > 0)
                    {
                        buyInString = buyInString.Substring(0, commaPosition);
                    }

                    var buyInStrings = buyInString.Split('/');
                    if (buyInStrings.Length != 2)
                    {
                        tournamentDescriptor.BuyIn = Buyin.FromBuyinRake(0, 0, Currency.All);
                        continue;
                    }

                    Currency currency;
                    decimal buyIn;
                    ParserUtils.TryParseMoney(buyInStrings[0], out buyIn, out currency);
                    decimal rake;
                    ParserUtils.TryParseMoney(buyInStrings[1], out rake);

                    tournamentDescriptor.BuyIn = Buyin.FromBuyinRake(buyIn, rake, currency);
                    continue;
                }

                // Your Points: 29.10 point(s)
                if (tournamentDescriptor.BuyIn == null && currentLine.StartsWith("Your Points: ", StringComparison.OrdinalIgnoreCase))
                {
                    // With no buy-in yet, a points line fixes a zero USD buy-in, so any Buy-In
                    // line after it is ignored.
                    tournamentDescriptor.BuyIn = Buyin.FromBuyinRake(0, 0, Currency.USD);
                    continue;
                }

                // "You finished the tournament in 1st place."
                // "You finished the tournament in 1st place and received USD1160.06."
                if (currentLine.StartsWith($"You finished the tournament in {tournamentDescriptor.FinishPosition}", StringComparison.OrdinalIgnoreCase))
                {
                    var matches = TournamentFinishRegex.Match(currentLine);
                    if (!matches.Success)
                    {
                        LBLogExtensions.Error(LogProvider.Log, string.Format("PokerStars: Could not find parse hand summary line [{0}].", currentLine));
                    }
                    else
                    {
                        // The group tSNra1hRGV becomes the Hero player's name, with zero stack and
                        // seat.
                        var heroname = matches.Groups["tSNra1hRGV"].Value;
                        // An unmatched group yields an empty value, which passes the check below
                        // and leaves winning at 0.
                        var won = matches.Groups["XYYraJw7FG"] != null
                            ? matches.Groups["XYYraJw7FG"].Value.Replace(",", ".").Trim()
                            : string.Empty;
                        decimal winning = 0;
                        // Commas have become dots, so several dots can appear. Example:
                        // "1,234,567" becomes "1.234.567", and the loop removes dots from the left
                        // until only the last stays, giving "1234.567".
                        if (won.Count(x => x == '.') > 1)
                        {
                            var indexlastpoint = won.LastIndexOf(".");
                            var indexfirstpoint = won.IndexOf(".");
                            // Keep only the last separator
                            while (indexfirstpoint < indexlastpoint)
                            {
                                won = won.Remove(indexfirstpoint, 1);
                                indexfirstpoint = won.IndexOf(".", indexfirstpoint);
                                indexlastpoint--;
                            }
                        }

                        // With an empty amount, the hero is set and winnings stay 0. An amount
                        // that won't parse is only logged, and the hero is not set.
                        if (!string.IsNullOrWhiteSpace(won) && !ParserUtils.TryParseMoney(won, out winning))
                        {
                            LBLogExtensions.Error(LogProvider.Log, string.Format("PokerStars: Could not find winnings in hand summary line [{0}].", currentLine));
                        }
                        else
                        {
                            handHistory.Hero = new Player(heroname, 0, 0);
                            tournamentDescriptor.Winning = winning;
                        }
                    }
                }
            }

            // The descriptor records the site, an unknown game type, no limit and the tournament
            // data gathered above.
            handHistory.GameDescription = new GameDescriptor(SiteName, GameType.Unknown, null, TableType.FromTableTypeDescriptions(), SeatType.AllSeatType(), tournamentDescriptor);
            return handHistory;
        }

        protected override string ParseTableName(string[] handLines)
        {
            // The name runs from offset 7 (just past "Table '") to the last apostrophe. Example:
            // "Table 'Main 1' 6-max" gives "Main 1".
            var pos = handLines[1].LastIndexOf('\'');
            return handLines[1].Substring(7, pos - 7);
        }

        /// <summary>
        /// Only one character goes to ParseDigit: the one before " max ", or the one two past the
        /// closing quote. Results of 1 or less become a ten-seat table.
        /// </summary>
        protected override SeatType ParseSeatType(string[] handLines)
        {
            var maxPlayers = 0;

            // Needs a space before "max". Example: "Table 'Main 1' 6-max" has none, so the other
            // branch runs: two past the closing quote is '6'.
            var tableTypeNumberStart = handLines[1].LastIndexOf(" max ", StringComparison.OrdinalIgnoreCase);
            if (tableTypeNumberStart > 0)
            {
                maxPlayers = NumberParsing.ParseDigit(handLines[1][tableTypeNumberStart - 1], 1);
            }
            else
            {
                var tableTypeNumberEnd = handLines[1].LastIndexOf('\'');
                maxPlayers = NumberParsing.ParseDigit(handLines[1][tableTypeNumberEnd + 2], 1);
            }

            if (maxPlayers <= 1)
            {
                maxPlayers = 10;
            }

            return SeatType.FromMaxPlayers(maxPlayers, false);
        }

        /// <summary>
        /// Sit &amp; go headers always map to six-handed hold'em. The other checks run in order,
        /// and the first phrase found decides, so a check whose phrase is part of another game's
        /// header excludes that game (five-card pot-limit Omaha needs "5 Card").
        /// </summary>
        protected override GameType ParseGameType(string[] handLines)
        {
            var gameString = handLines[0];

            // Checked first, so a sit & go header never reaches the phrase tests below, whatever
            // game it names.
            if (this.IsSixMax(gameString))
            {
                return GameType.NoLimitHoldem6P;
            }

            if (gameString.ContainsIgnoreCase("No Limit Hold'em"))
            {
                return GameType.NoLimitHoldem;
            }

            // "Limit Hold'em" is also part of the no-limit and pot-limit names; the first has
            // already returned, and the second is excluded here.
            if (gameString.ContainsIgnoreCase("Limit Hold'em") && !gameString.ContainsIgnoreCase("Pot Limit Hold'em"))
            {
                return GameType.FixedLimitHoldem;
            }

            if (gameString.ContainsIgnoreCase("Pot Limit Hold'em"))
            {
                return GameType.PotLimitHoldem;
            }

            if (gameString.ContainsIgnoreCase("Pot Limit Omaha") && gameString.ContainsIgnoreCase("5 Card") && !gameString.ContainsIgnoreCase("Hi/Lo"))
            {
                return GameType.FiveCardPotLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Pot Limit Omaha Hi/Lo") && gameString.ContainsIgnoreCase("5 Card"))
            {
                return GameType.FiveCardPotLimitOmahaHiLo;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha 5 Card") && !gameString.ContainsIgnoreCase("Hi/Lo"))
            {
                return GameType.FiveCardFixedLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha 5 Card Hi/Lo"))
            {
                return GameType.FiveCardFixedLimitOmahaHiLo;
            }

            // "Pot Limit Omaha Hi/Lo 6 Card" does not contain this phrase, so it reaches its own
            // check below.
            if (gameString.ContainsIgnoreCase("Pot Limit Omaha 6 Card"))
            {
                return GameType.SixCardPotLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Pot Limit Omaha Hi/Lo 6 Card"))
            {
                return GameType.SixCardPotLimitOmahaHiLo;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha 6 Card"))
            {
                return GameType.SixCardFixedLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha Hi/Lo 6 Card"))
            {
                return GameType.SixCardFixedLimitOmahaHiLo;
            }

            // Omaha Hi/Lo with neither a fixed- nor a pot-limit phrase is the no-limit family. The
            // "Cap" test is case-sensitive and picks the capped form.
            if (gameString.ContainsIgnoreCase("Omaha Hi/Lo") && !gameString.ContainsIgnoreCase("Fixed Limit Omaha") && !gameString.ContainsIgnoreCase("Pot Limit Omaha"))
            {
                if (gameString.Contains("Cap"))
                {
                    return GameType.CapNoLimitOmahaHiLo;
                }

                return GameType.NoLimitOmahaHiLo;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha Hi/Lo"))
            {
                return GameType.FixedLimitOmahaHiLo;
            }

            if (gameString.ContainsIgnoreCase("Pot Limit Omaha Hi/Lo"))
            {
                return GameType.PotLimitOmahaHiLo;
            }

            // Plain pot-limit and fixed-limit Omaha come only after every Hi/Lo and card-count
            // variant has had its turn.
            if (gameString.ContainsIgnoreCase("Pot Limit Omaha"))
            {
                return GameType.PotLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Fixed Limit Omaha"))
            {
                return GameType.FixedLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("Five Card Omaha"))
            {
                return GameType.FiveCardNoLimitOmaha;
            }

            if (gameString.ContainsIgnoreCase("No Limit Omaha"))
            {
                return GameType.NoLimitOmaha;
            }

            // Any header that no phrase matches stops parsing with the raw header attached.
            throw new UnrecognizedGameTypeException(handLines[0], "|||" + gameString);
        }

        /// <summary>
        /// Tournament tables are always Regular. After that the first match wins: Fast Fold (table
        /// line or header), Deep (table line), Cap ("Cap!" on the table line or "Cap" anywhere in
        /// the header, case-sensitive). A fast-fold table whose name holds "Deep" is fast fold.
        /// </summary>
        protected override TableType ParseTableType(string[] handLines)
        {
            var tablestring = handLines[0];
            var tableName = handLines[1];

            if (ParseFormat(handLines).Equals(PokerFormat.Tournament))
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
            }

            if (tableName.Contains("Fast Fold") || tablestring.Contains("Fast Fold"))
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.FastFold);
            }

            if (tableName.Contains("Deep"))
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.Deep);
            }

            if (tableName.LastIndexOf("Cap!", StringComparison.Ordinal) != -1 || tablestring.LastIndexOf("Cap", StringComparison.Ordinal) != -1)
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.Cap);
            }

            return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
        }

        /// <summary>
        /// Sit &amp; go headers go to ParseBlindLimit. Other headers need a parenthesized
        /// "small/big currency" part. Example: "($0.05/$0.10 USD)" gives group 2 "$0.05", group 3
        /// "$0.10" and antect "USD". Tournaments always get Chips, whatever currency the text
        /// shows.
        /// </summary>
        protected override Limit ParseLimit(string[] handLines)
        {
            if (IsSixMax(handLines[0]))
            {
                return ParseBlindLimit(handLines);
            }

            var regex = Regex.Match(handLines[0], @"\(((.+)/(.+)\s(?'antect'.+))\)");
            if (!regex.Success)
            {
                throw new LimitException(handLines[0], "Couldn't determine limit!");
            }

            var sb = regex.Groups["2"].Value;
            var bb = regex.Groups["3"].Value;

            ParserUtils.TryParseMoney(sb, out var sbnumber);
            ParserUtils.TryParseMoney(bb, out var bbnumber);

            // Every 'Ì' character is removed and the rest is trimmed before the currency lookup.
            var currency = ParserUtils.ParseCurrency(regex.Groups["antect"].Value.Replace('Ì'.ToString(), String.Empty).Trim());

            if (ParseFormat(handLines) == PokerFormat.Tournament)
            {
                currency = Currency.Chips;
            }

            return Limit.FromSmallBlindBigBlind(sbnumber, bbnumber, currency);
        }

        /// <summary>
        /// Matches "Blinds-Antes(first/second ... - ... Ante token)", ignoring case, with the
        /// currency token being the non-space text after "Ante ". Either amount failing to parse
        /// throws LimitException. The Limit gets zero first, the first amount second, and the
        /// second amount last with the flag true.
        /// </summary>
        protected virtual Limit ParseBlindLimit(string[] handLines)
        {

            var reg = new Regex(@"Blinds-Antes\((?'sbblindct'.+)/(?'bbblindct'.+)\s*-.*Ante\s(?'antect'\S+)\)", RegexOptions.IgnoreCase);
            var mt = reg.Match(handLines[0]);
            if (!mt.Success || !ParserUtils.TryParseMoney(mt.Groups["sbblindct"].Value, out var sbnumber))
            {
                throw new LimitException(handLines[0], "Couldnt determine limit!");
            }

            if (!ParserUtils.TryParseMoney(mt.Groups["bbblindct"].Value, out var bbnumber))
            {
                throw new LimitException(handLines[0], "Couldnt determine limit!");
            }

            var currency = ParserUtils.ParseCurrency(mt.Groups["antect"].Value.Replace('Ì'.ToString(), String.Empty).Trim());

            return Limit.FromSmallBlindBigBlind(0, sbnumber, currency, true, bbnumber);
        }

        protected override Buyin ParseBuyin(string[] handLines)
        {
            
            // Read on this copy, while the offset comes from the original first line.
            var tournamentline = handLines[0].Replace("Hold'em No Limit - Tournament", "Hold'em No Limit, Tournament");
            var startPos = GetTournamentInfoOffset(handLines);

            // Two past the first comma after the offset skips the ", " that follows the tournament
            // number; the field runs to the next space.
            var commaPos = tournamentline.IndexOf(',', startPos) + 2;

            var nextSpace = tournamentline.IndexOf(' ', commaPos);
            var tournamentString = tournamentline.Substring(commaPos, nextSpace - commaPos);
            var split = tournamentString.Split(new[] { '+' });

            var buyIn = 0.0m;
            var totalBuyinCost = 0.0m;
            var fee = 0.0m;
            var currency = Currency.All;
            // Example: "$10+$1" has two parts, so the total cost is 10 (with its currency) and the
            // second value is 1. "$10+$0.50+$1" has three: total 10, fee 0.50, and 1. A single
            // part, as a freeroll word would give, returns zeros unless StrictBuyin is set.
            if (split.Length == 3)
            {
                totalBuyinCost = ParserUtils.ParseMoney(split[0], out currency);
                fee = ParserUtils.ParseMoney(split[1]);
                buyIn = ParserUtils.ParseMoney(split[2]);
            }
            else if (split.Length == 2)
            {
                totalBuyinCost = ParserUtils.ParseMoney(split[0], out currency);
                buyIn = ParserUtils.ParseMoney(split[1]);
            }
            else if (StrictBuyin)
            {
                throw new BuyinException(handLines[0], "Couldnt determine buyin!");
            }

            // The fee flag is true only when a three-part field gave a nonzero middle value.
            return Buyin.FromBuyinRake(totalBuyinCost, buyIn, currency, fee != decimal.Zero, fee);
        }

        /// <summary>
        /// The cancel flag is computed and thrown away; callers that need it call
        /// IsValidOrCanceledHand.
        /// </summary>
        public override bool IsValidHand(string[] handlines)
        {
            bool alsoCancelled;
            return IsValidOrCanceledHand(handlines, out alsoCancelled);
        }

        /// <summary>
        /// Valid whenever a line after the first starts with "*** SUMMARY ***"; with no such line
        /// the hand is invalid. The flag is set when any line from index 2 up to the summary
        /// contains " collected" or "calls Run It", ignoring case, and it never changes the return
        /// value.
        /// </summary>
        public override bool IsValidOrCanceledHand(string[] handlines, out bool alsoCancelled)
        {
            alsoCancelled = false;
            for (var i = handlines.Length - 1; i > 0; i--)
            {
                if (handlines[i].StartsWith("*** SUMMARY ***", StringComparison.Ordinal))
                {
                    for (var j = i - 1; j >= 2; j--)
                    {
                        if (handlines[j].ContainsIgnoreCase(" collected") || handlines[j].ContainsIgnoreCase("calls Run It"))
                        {
                            alsoCancelled = true;
                            break;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Capacity is the number of lines left after the seat list. Showdown lines are read only
        /// when ParseStreets stopped on a showdown, not on the summary header.
        /// </summary>
        protected override List<HandAction> ParseHandActions(string[] handLines, GameType gameType = GameType.Unknown)
        {
            var handActions = FindActionStartIndex(handLines);
            var list = new List<HandAction>(handLines.Length - handActions);
            handActions = ParseBlindsAndActions(handLines, ref list, handActions);
            Street currentStreet;
            handActions = ParseStreets(handLines, ref list, handActions, out currentStreet);
            if (currentStreet == Street.Showdown)
                ParseShowdownActions(handLines, ref list, handActions, gameType);
            return list;
        }

        /// <summary>
        /// True when '#' is second- or third-last, as in "Seat #4" or "Seat #12". Lines under three
        /// characters would throw.
        /// </summary>
        private static bool EndsWithHashNumber(string line)
        {
            var length = line.Length;
            if (line[length - 2] == '#')
            {
                return true;
            }

            if (line[length - 3] == '#')
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks at the characters before the last space: 'r' just before it, a space four before
        /// and 's' five before, as in "... wins for $5". TryParseActionLine uses this to leave such
        /// lines out.
        /// </summary>
        private static bool IsForAmountLine(string line)
        {
            var index = line.LastIndexOf(' ');
            if (line[index - 1] == 'r' && line[index - 4] == ' ' && line[index - 5] == 's')
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads blind, ante and straddle posts until the first street header, and returns the
        /// index after it. Each line is classed by its last character: digit endings are posts
        /// unless a seat "#n" ends them; endings with 'o' second- or third-last are skipped; a '*'
        /// ending or a bracketed '*' line is the header; other bracket endings are skipped or
        /// throw; every other ending is ignored. Reaching the end without a header throws.
        /// </summary>
        public int ParseBlindsAndActions(string[] HandHistory, ref List<HandAction> handActions, int handActionStarting)
        {
            var wasSmallBlind = false;
            var wasBigBlind = false;

            for (var i = handActionStarting; i < HandHistory.Length; ++i)
            {
                var line = HandHistory[i];
                var lastChar = line[line.Length - 1];

                switch (lastChar)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        if (EndsWithHashNumber(line))
                        {
                            continue;
                        }
                        break;
                    case 'n':
                        if (line[line.Length - 2] == 'o')
                            continue;
                        if (line[line.Length - 3] == 'o')
                            continue;
                        break;
                    case '*':
                        return i + 1;
                    case ']':
                    case '}':
                        // A bracketed line is skipped when its sixth-last character is 'r' or it
                        // starts with '#'; any other bracketed line that is not a '*' header stops
                        // parsing.
                        if (line[line.Length - 6] == 'r' || line[0] == '#')
                            continue;
                        if (line[0] == '*')
                            return i + 1;
                        throw new HandActionException(String.Join(Environment.NewLine, HandHistory), "Unexpected header line " + line);
                    default:
                        continue;
                }

                var indexOfColon = line.LastIndexOf(':');
                if (indexOfColon > -1)
                {
                    // The first small and big blind are classed as such; later ones become POSTS
                    // through these flags. A null action, which ParseBetAction returns for some
                    // lines, is dropped.
                    var action = ParseBetAction(line, indexOfColon, wasSmallBlind, wasBigBlind);
                    if (action != null)
                    {
                        if (action.HandActionType == HandActionType.SMALL_BLIND)
                            wasSmallBlind = true;
                        if (action.HandActionType == HandActionType.BIG_BLIND)
                            wasBigBlind = true;
                        handActions.Add(action);
                    }
                }
            }

            throw new HandActionException(String.Join(Environment.NewLine, HandHistory), "Unable to determine player actions.");
        }

        /// <summary>
        /// Classes one showdown line by its last character. Endings in "pot" are winnings; digit
        /// endings are a cash-out when they contain "collected", and also side-pot winnings when
        /// they end "-N" (one line can add both). A '*' header passes only if its sixth character
        /// is 'H', 'I' or 'E' (SHOW DOWN, FIRST, SECOND); any other header throws
        /// ArgumentException.
        /// </summary>
        protected void ParseSummaryLine(string[] handLines, string line, ref List<HandAction> handActions, GameType gameType)
        {
            var lastChar = line[line.Length - 1];

            switch (lastChar)
            {
                case 't':
                    if (line.EndsWith("pot", StringComparison.Ordinal))
                    {
                        handActions.Add(ParseWinningsAction(line));
                    }
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    if (line.ContainsIgnoreCase("collected"))
                    {
                        handActions.Add(ParseCashOutAction(line, handLines));
                    }
                    if (line[line.Length - 2] == '-')
                    {
                        handActions.Add(ParseWinningsAction(line));
                    }
                    break;
                case ']':
                case '}':
                    break;
                case '*':
                    switch (line[5])
                    {
                        case 'H':
                        case 'I':
                            break;
                        case 'E':
                            break;
                        default:
                            throw new ArgumentException("Unexpected case for HandState: " + line);
                    }
                    break;
                case 'd':
                    if (line.EndsWith("muck", StringComparison.Ordinal))
                    {
                        goto case ')';
                    }
                    break;
                default:
                    {
                        // "Uncalled bet " is 13 characters, so '(' at 13 marks an uncalled-bet
                        // line; such lines are recorded at Showdown.
                        if (line.Length > 29)
                        {
                            if (line[13] == '(')
                            {
                                handActions.Add(ParseUncalledBet(line, Street.Showdown));
                            }
                        }
                    }
                    break;

                case ')':
                    {
                        // The name ends at the last colon; ParseShowOrMuck may move it for hi-lo
                        // and folded lines.
                        var index = line.LastIndexOf(':');
                        var action = ParseShowOrMuck(line, index, gameType); // index = last ':'
                        handActions.Add(action);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops at the exact summary header; without one it reads to the end of the hand.
        /// </summary>
        public virtual void ParseShowdownActions(string[] HandHistory, ref List<HandAction> handActions, int handActionStarting, GameType gameType)
        {
            for (var i = handActionStarting; i < HandHistory.Length; ++i)
            {
                var line = HandHistory[i];
                if (line == "*** SUMMARY ***")
                    return;

                ParseSummaryLine(HandHistory, line, ref handActions, gameType);
            }
        }

        /// <summary>
        /// Records one line's action and returns true only when the street loop must stop. The last
        /// character picks the branch; lines it doesn't recognize are ignored and return false.
        /// Seat "#n" endings, lines starting "seat", endings "ion", "lls" and "with", and 't'
        /// endings with 'u' or 's' second-last are all skipped. Street headers go to
        /// ParseStreetHeader, and a bracketed "sits out" line is parsed as an action.
        /// </summary>
        protected virtual bool TryParseActionLine(string line, ref Street street, ref List<HandAction> handActions)
        {
            var lastChar = line[line.Length - 1];


            if (line.StartsWith("Uncalled bet"))
            {
                handActions.Add(ParseUncalledBet(line, street));

                // The test is on the exact type, so only GgnHandParser itself keeps reading
                // actions after an uncalled bet; any other parser, subclasses of it included, ends
                // the street loop at Showdown here.
                if (this.GetType() != typeof(PokerSiteParsers.GgnHandParser))
                {
                    street = Street.Showdown;
                    return true;
                }

                return false;
            }

            switch (lastChar)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case 's':
                    if (EndsWithHashNumber(line))
                    {
                        return false;
                    }

                    if (line.StartsWith("seat", StringComparison.OrdinalIgnoreCase) == false)
                        goto case 'p';

                    return false;
                case 'n':
                    if (line.EndsWith("ion", StringComparison.Ordinal) == false &&
                        line.EndsWith("lls", StringComparison.Ordinal) == false &&
                        line.EndsWith("with", StringComparison.Ordinal) == false
                    )
                        goto case 'p';
                    return false;
                case 't':
                    if (line[line.Length - 2] == 'u' || line[line.Length - 2] == 's')
                        return false;
                    goto case 'p';
                case '*':
                case ']':
                case '}':
                    if (line.StartsWithIgnoreCase("***"))
                        return ParseStreetHeader(line, ref street);
                    if (line.ContainsIgnoreCase("sits out"))
                        goto case 'p';
                    return false;
                default:
                    return false;

                case 'p':
                    if (line[line.Length - 2] == '#')
                        return false;

                    var index = line.LastIndexOf(':');

                    // Reached only for lines that carry an action, so an action before the first
                    // street or after showdown stops parsing.
                    if (street == Street.Null || street == Street.Showdown) // only in a hand
                        throw new HandActionException("", ">> Cannot add action if hand state not in progress");

                    HandAction handAction;
                    // A colon, with the line not ending in 't', makes a player action. Otherwise
                    // the line is a winnings line, unless it has the "s for amount" shape.
                    if (index > -1 && line[line.Length - 1] != 't')
                    {
                        handAction = ParsePlayerAction(line, index, street);
                    }
                    else
                    {
                        if (IsForAmountLine(line))
                        {
                            return false;
                        }

                        handAction = ParseWinningsAction(line);
                    }

                    handActions.Add(handAction);
                    return false;
            }
        }

        /// <summary>
        /// Reads the header's first word by the letter at index 7. Example: "*** FLOP ***" has 'P'
        /// there (Flop), "*** TURN ***" 'N', "*** RIVER ***" 'E', "*** SHOW DOWN ***" 'W', "***
        /// SUMMARY ***" 'M'. Run-it headers move to the street word: "*** FIRST FLOP" has 'S' at 7
        /// and 'P' at 13; "*** SECOND FLOP" has 'O' at 7 and 'P' at 14; an 'R' at 7 sends the read
        /// to index 13.
        /// </summary>
        private static bool ParseStreetHeader(string line, ref Street street)
        {
            var streetLetter = line[7];

            if (streetLetter == 'S')
                streetLetter = line[13];
            if (streetLetter == 'O')
                streetLetter = line[14];
            if (streetLetter == 'R')
                streetLetter = line[13];

            switch (streetLetter)
            {
                case 'P':
                    street = Street.Flop;
                    return false;
                case 'N':
                    street = Street.Turn;
                    return false;
                case 'E':
                    street = Street.River;
                    return false;
                case 'W':
                    {
                        street = Street.Showdown;
                        // Showdown and summary end the street loop; the summary leaves the street
                        // as it was, so ParseHandActions skips the showdown pass.
                        return true;
                    }
                case 'M':
                    return true;

                default:
                    throw new HandActionException(line, "Couldn't determine hand state from :" + line);
            }
        }

        /// <summary>
        /// Name is the text before the colon; the verb is two characters after it: 'm' or 'd'
        /// mucks, 's' shows. Example: "P1: shows [Ah Kd]" has its colon at 2 and 's' at 4. Any
        /// other verb throws.
        /// </summary>
        public HandAction ParseShowOrMuck(string line, int positionOfOriginalColonDivider, GameType gameType = GameType.Unknown)
        {
            var isHiLo = gameType == GameType.PotLimitOmahaHiLo ||
                         gameType == GameType.FixedLimitOmahaHiLo ||
                         gameType == GameType.NoLimitOmahaHiLo ||
                         gameType == GameType.FiveCardPotLimitOmahaHiLo ||
                         gameType == GameType.FiveCardFixedLimitOmahaHiLo ||
                         gameType == GameType.SixCardPotLimitOmahaHiLo ||
                         gameType == GameType.CapNoLimitOmahaHiLo;

            // Hi-lo lines with more than one colon and a "Hi/Lo: " part, and any line holding
            // "folded", are cut back. Each pass drops the last colon and the character before it,
            // then takes the new last colon as the divider.
            while ((isHiLo && Enumerable.Count(line, c => c == ':') > 1 && line.Contains("Hi/Lo: ")) || line.Contains("folded"))
            {
                var lastColonIndex = line.LastIndexOf(':');
                line = line.Remove(lastColonIndex - 1);
                positionOfOriginalColonDivider = line.LastIndexOf(':');
            }

            string playerName = line.Substring(0, positionOfOriginalColonDivider);
            char verbLetter = char.ToLowerInvariant(line[positionOfOriginalColonDivider + 2]);

            switch (verbLetter)
            {
                case 'm':
                case 'd':
                    return new HandAction(playerName, HandActionType.MUCKS, Street.Showdown);

                case 's':
                    return new HandAction(playerName, HandActionType.SHOW, Street.Showdown);
            }

            throw new HandActionException(line, "Couldn't determine if player shows or not from line : " + line + "[4player187: shows 2h (a straight, Two to Six)1m mucks");
        }

        /// <summary>
        /// The kind letter sits at a fixed offset from the colon. Example: "P1: posts small blind
        /// $0.05" has the colon at 2 and 'b' at 16 (colon+14), with the amount from 22 (colon+20).
        /// "posts big blind" puts 'i' at colon+14 and the amount at colon+18; "posts the ante" puts
        /// 't' there and the amount at colon+17; "posts small &amp; big blinds" puts '&amp;' there
        /// and the amount at colon+27.
        /// </summary>
        public virtual HandAction ParseBetAction(string line, int positionOfOriginalColonDivider, bool wasSmallBlind, bool wasBigBlind)
        {
            var playerName = line.Substring(0, positionOfOriginalColonDivider);
            var isAllIn = false;
            char kindLetter;

            if (line.Length < positionOfOriginalColonDivider + 15)
            {
                kindLetter = line[positionOfOriginalColonDivider + 2];
            }
            else
            {
                kindLetter = line[positionOfOriginalColonDivider + 14];
            }

            // A space at colon+14 moves the read three characters on, when the line is long
            // enough.
            if (kindLetter == ' ' && line.Length > positionOfOriginalColonDivider + 17)
                kindLetter = line[positionOfOriginalColonDivider + 17];

            var lastChar = line[line.Length - 1];
            if (lastChar == 'n')
            {
                isAllIn = true;
                // " and is all-in" is exactly 14 characters; removing it leaves the amount at the
                // end of the line.
                line = line.Substring(0, line.Length - 14); // Remove ' and is all-In'
            }

            // Lines ending in 'd' give no action, and the caller drops them.
            if (lastChar == 'd')
            {
                return null;
            }

            int stringIndex;

            HandActionType handActionType;
            switch (kindLetter)
            {
                case 'b':
                    stringIndex = positionOfOriginalColonDivider + 20;
                    handActionType = wasSmallBlind ? HandActionType.POSTS : HandActionType.SMALL_BLIND;
                    break;
                case 'i':
                    stringIndex = positionOfOriginalColonDivider + 18;
                    handActionType = wasBigBlind ? HandActionType.POSTS : HandActionType.BIG_BLIND;
                    break;
                case 't':
                    stringIndex = positionOfOriginalColonDivider + 17;
                    handActionType = HandActionType.ANTE;
                    break;
                case 'u':
                    stringIndex = positionOfOriginalColonDivider + 9;
                    handActionType = HandActionType.STRADDLE;
                    break;
                case 'l':
                    stringIndex = positionOfOriginalColonDivider + 17;
                    handActionType = HandActionType.STRADDLE;
                    break;
                case '&': // Posts
                    stringIndex = positionOfOriginalColonDivider + 27;
                    handActionType = HandActionType.POSTS;
                    break;
                default:

                    if (line.ContainsIgnoreCase("posts straddle"))
                    {
                        handActionType = HandActionType.STRADDLE;
                        stringIndex = positionOfOriginalColonDivider + 11;
                    }
                    else
                    {
                        throw new HandActionException(line, "Unknown PokerStars HandAction. " + line);
                    }

                    break;
            }

            var action = ParserUtils.ParseMoney(line.Substring(stringIndex, line.Length - stringIndex));
            // A zero straddle returns null, so it never becomes an action.
            if (action == decimal.Zero && handActionType == HandActionType.STRADDLE)
            {
                return null;
            }

            return new HandAction(playerName, handActionType, action, Street.Preflop, isAllIn);
        }

        /// <summary>
        /// Name before the colon; the verb letter two after it. Example: "P1: raises $0.20 to
        /// $0.60" is a RAISE of the last amount, $0.60. An all-in line returns an AllInAction,
        /// flagged as aggressive for bets and raises.
        /// </summary>
        public HandAction ParsePlayerAction(string line, int positionOfOriginalColonDivider, Street currentStreet)
        {
            var playerName = line.Substring(0, positionOfOriginalColonDivider);
            var isAllIn = line[line.Length - 1] == 'n';

            if (isAllIn)
            {
                line = line.Remove(line.Length - 14);
            }

            // For a line ending in 'p', the tail is cut from two before the last 'n'. Example:
            // "... to $4 and has reached the cap": the last 'n' is in "and", so the cut starts at
            // the space before "and", leaving "... to $4".
            if (line[line.Length - 1] == 'p')
            {
                var pos = line.LastIndexOf('n') - 2;
                line = line.Remove(pos);
            }

            HandActionType handActionType;

            decimal actionAmount;

            int stringIndex;

            var verbLetter = line[positionOfOriginalColonDivider + 2];

            switch (verbLetter)
            {
                case 'f':
                    return new HandAction(playerName, HandActionType.FOLD, currentStreet);
                case 'c':
                    // 'c' with 'h' next is a check; any other 'c' is a call with the amount after
                    // the last space.
                    if (line[positionOfOriginalColonDivider + 3] == 'h')
                    {
                        return new HandAction(playerName, HandActionType.CHECK, currentStreet);
                    }

                    stringIndex = line.LastIndexOf(' ') + 1;
                    actionAmount = ParserUtils.ParseMoney(line.Substring(stringIndex, line.Length - stringIndex));
                    handActionType = HandActionType.CALL;
                    break;

                case 'b':
                    stringIndex = line.LastIndexOf(' ') + 1;
                    actionAmount = ParserUtils.ParseMoney(line.Substring(stringIndex, line.Length - stringIndex));
                    handActionType = HandActionType.BET;
                    break;

                case 'r':
                    stringIndex = line.LastIndexOf(' ') + 1;
                    actionAmount = ParserUtils.ParseMoney(line.Substring(stringIndex, line.Length - stringIndex));
                    handActionType = HandActionType.RAISE;
                    break;
                default:
                    throw new HandActionException(line, "Unknown action for PokerStars: " + line);
            }

            return isAllIn ?
                new AllInAction(playerName, actionAmount, currentStreet, handActionType == HandActionType.RAISE || handActionType == HandActionType.BET, handActionType) :
                new HandAction(playerName, handActionType, actionAmount, currentStreet, isAllIn);
        }

        /// <summary>
        /// Takes the name before " collected", and from the text around "collected" and "from " the
        /// pot and the side-pot size. Then it scans back from the end to the first "***" line for
        /// lines holding both the name and "collected ", and reads an amount there. The line
        /// nearest the header is read last, so its amount is kept. Any amount that won't parse
        /// throws HandActionException.
        /// </summary>
        protected virtual HandAction ParseCashOutAction(string handLine, string[] handHistory)
        {

            var playerName = handLine.TakeBetween(string.Empty, " collected", false, false, StringComparison.OrdinalIgnoreCase, false, false);
            var portSizeString = handLine.TakeBetween("collected", string.Empty, false, false, StringComparison.OrdinalIgnoreCase, false, false);
            var sidePotBetSize = !string.IsNullOrEmpty(portSizeString);
            var potSizeString = sidePotBetSize ? handLine.TakeBetween("from ", "from pot", true, false, StringComparison.OrdinalIgnoreCase, false, false)
                 : handLine.TakeBetween("from ", string.Empty, false, false, StringComparison.OrdinalIgnoreCase, false, false);

            if (!ParserUtils.TryParseMoney(potSizeString, out var potSize))
            {
                throw new HandActionException(handLine, "Unable to parse pot number: " + potSizeString);
            }

            decimal potSizeBySidePot = 0;
            if (sidePotBetSize)
            {
                if (!ParserUtils.TryParseMoney(portSizeString, out potSizeBySidePot))
                {
                    throw new HandActionException(handLine, "Unable to parse pot number: " + portSizeString);
                }
            }

            decimal collected = 0;
            for (int i = handHistory.Length - 1; i > 0; i--)
            {
                if (handHistory[i].StartsWith("***"))
                    break;

                int indexOffCollected = handHistory[i].Contains(playerName) ? handHistory[i].IndexOf("collected ", StringComparison.OrdinalIgnoreCase) : -1;
                if (indexOffCollected >= 0)
                {
                    var endIndexOfNumber = handHistory[i].IndexOf(' ', indexOffCollected + 9);
                    string possibleMoney;
                    if (endIndexOfNumber < 0)
                    {
                        possibleMoney = handHistory[i].Substring(indexOffCollected + 9);
                    }
                    else
                    {
                        possibleMoney = handHistory[i].Substring(indexOffCollected + 9, endIndexOfNumber - indexOffCollected - 9);
                    }

                    if (!ParserUtils.TryParseMoney(possibleMoney, out collected))
                    {
                        throw new HandActionException(handHistory[i], "Player collected strings could not be parsed" + possibleMoney);
                    }
                }
            }

            return new CashOutAction(playerName, potSize, potSizeBySidePot, collected);
        }

        /// <summary>
        /// The suffix picks the pot. Example: "P1 collected $1.00 from pot" has 'f' eighth from the
        /// end; the 9-character " from pot" goes, leaving "$1.00" after the last space. " from main
        /// pot" and " from side pot" are 14 characters (side pot gives number 1), and " from side
        /// pot-2" is 16 (number from the last digit). The name is everything before the
        /// 11-character " collected " ahead of the amount.
        /// </summary>
        public HandAction ParseWinningsAction(string line)
        {
            var potNumber = 0;

            var handActionType = HandActionType.WINS;
            if (line[line.Length - 2] == '-')
            {
                handActionType = HandActionType.WINS_SIDE_POT;
                potNumber = int.Parse(line[line.Length - 1].ToString());
                line = line.Substring(0, line.Length - 16);
            }
            else if (line[line.Length - 8] == 's')
            {
                potNumber = 1;
                handActionType = HandActionType.WINS_SIDE_POT;
                line = line.Substring(0, line.Length - 14);
            }
            else if (line[line.Length - 8] == 'm')
            {
                line = line.Substring(0, line.Length - 14);
            }
            else
            {
                line = line.Substring(0, line.Length - 9);
            }

            var moneyIndex = line.LastIndexOf(' ') + 1;
            var winnings = ParserUtils.ParseMoney(line.Substring(moneyIndex, line.Length - moneyIndex));

            return new WinningsAction(line.Substring(0, moneyIndex - 11), handActionType, winnings, potNumber);
        }

        /// <summary>
        /// "Uncalled bet (" is 14 characters, so the amount runs from 14 to the first ')'. The name
        /// starts 14 characters after that ')', past ") returned to ". Example: "Uncalled bet
        /// ($0.40) returned to P1" gives $0.40 and "P1".
        /// </summary>
        public HandAction ParseUncalledBet(string line, Street street)
        {
            var indexOfFinalBracket = line.IndexOf(')', 14);
            var amount = ParserUtils.ParseMoney(line.Substring(14, indexOfFinalBracket - 14));
            var length = indexOfFinalBracket + 14;
            var playerName = line.Substring(length, line.Length - length);

            return new HandAction(playerName, HandActionType.UNCALLED_BET, amount, street);
        }
        
        private int FindActionStartIndex(string[] HandHistory)
        {
            for (var i = 2; i < HandHistory.Length; ++i)
            {
                var line = HandHistory[i];

                if (line[0] != 'S' || line[line.Length - 1] != ')')
                {
                    return i;
                }
            }

            throw new HandActionException(string.Empty, ">> Was unable to determine handActionStarting");
        }

        protected override PlayerList ParsePlayers(string[] handLines)
        {
            var players = new PlayerList();
            var handActionsStarting = -1;
            var anyPlayerLinesAdded = false;

            // Get players starting stacks and sitting
            for (var i = 2; i < handLines.Length - 1; ++i)
            {
                var line = handLines[i];

                if (!anyPlayerLinesAdded && !line.StartsWith("Seat") && line[6] != ':')
                {
                    continue;
                }

                if (anyPlayerLinesAdded && !line.StartsWith("Seat"))
                {
                    handActionsStarting = i;
                    break;
                }

                anyPlayerLinesAdded = true;

                var lastChar = line[line.Length - 1];
                if (lastChar != ')' && lastChar != 't')
                {
                    handActionsStarting = i;
                    break;
                }

                var playerStart = line.IndexOf(' ', 4); // Start after Seat number
                var playerNameEnd = line.IndexOf(':', playerStart + 1);
                var seatNumber = NumberParsing.ParseInt(line, playerStart + 1);

                var openingParensPos = line.LastIndexOf('(');

                // A last parenthesis starting with 'm' is removed, and the one before it becomes
                // the stack parenthesis.
                if (line[openingParensPos + 1] == 'm') // is missing big blind
                {
                    // Remove missing big blind text.
                    line = line.Remove(openingParensPos);
                    openingParensPos = line.LastIndexOf('(');
                }

                var closingParensPos = line.IndexOf(' ', openingParensPos);
                var playerName = line.Substring(playerNameEnd + 2, openingParensPos - 1 - (playerNameEnd + 2)).Trim();
                var playerStackString = line.Substring(openingParensPos + 1, closingParensPos - (openingParensPos + 1));

                var stack = ParserUtils.ParseMoney(playerStackString);
                var player = new Player(playerName, stack, seatNumber);

                players.Add(player);
            }

            // No seat list ending before the last line means no players, and parsing stops.
            if (handActionsStarting == -1) // no starting stacks
            {
                throw new PlayersException(string.Empty, ">> Players could not be parsed");
            }

            var handActionStartIndex = FindActionEndIndex(handLines, handActionsStarting);

            var summaryIndex = FindShowdownIndex(handLines, handActionsStarting, handActionStartIndex);

            // This is treacherous ground as we are relying on the format to be similar to what it is right now,
            //  however seems to be the only way to find hole cards for the remaining people.
            if (summaryIndex != -1)
            {
                // Reads shown cards from the showdown header up to the line FindActionEndIndex
                // returned. Lines ending in '*', 'd', 't', '"' or "#x" are skipped, as are lines
                // with no bracket pair or colon and brackets holding only two characters. Cards a
                // player already has are not replaced.
                for (var i = summaryIndex + 1; i < handActionStartIndex; ++i)
                {
                    var line = handLines[i];
                    var lastChar = line[line.Length - 1];
                    if (lastChar == '*')
                    {
                        break;
                    }

                    if (lastChar == 'd' || lastChar == 't') //'mucks', 'shows'
                    {
                        continue;
                    }

                    if (lastChar == '"' || line[line.Length - 2] == '#')
                    {
                        continue;
                    }

                    //Check for case of sit-out blind
                    var lastCloseBracketIndex = StringSearch.StringSearchExtensions.LastIndexOfChar(line, ']', line.Length - 1);
                    if (lastCloseBracketIndex == -1)
                    {
                        continue;
                    }

                    var lastOpenBracketIndex = line.LastIndexOf('[', lastCloseBracketIndex);
                    if (lastOpenBracketIndex < 0)
                    {
                        continue;
                    }

                    if (line[lastOpenBracketIndex + 3] == ']') //None of the cards are shown - Muck the cards
                    {
                        continue;
                    }

                    var lastColonIndex = line.LastIndexOf(':', lastOpenBracketIndex);

                    if (lastColonIndex == -1)
                    {
                        continue;
                    }

                    var playerName = line.Substring(0, lastColonIndex);

                    if (players[playerName].HoleCards != null)
                    {
                        continue;
                    }

                    var cards = line.Substring(lastOpenBracketIndex + 1, lastCloseBracketIndex - (lastOpenBracketIndex + 1));

                    players[playerName].HoleCards = HoleCards.FromCards(cards, true);
                }
            }
            else
            {
                // Walks back from the line before that index through a run of lines that end ":
                // doesn't show hand" and contain ": Illegal". The first line that breaks the
                // pattern ends the walk, and the cards start 9 characters past ": Illegal".
                for (var i = handActionStartIndex - 1; i > 0; --i)
                {
                    var currentLine = handLines[i];
                    if (!currentLine.EndsWith(": doesn't show hand") || !currentLine.Contains(": Illegal"))
                    {
                        break;
                    }
                  
                    var colonIndex = currentLine.IndexOf(": Illegal", StringComparison.Ordinal);
                    var name = currentLine.Remove(colonIndex);
                    var openBracketIndex = colonIndex + 9;
                    var closeBracketIndex = currentLine.IndexOf(']', openBracketIndex);

                    var cardsString = currentLine.Substring(openBracketIndex, closeBracketIndex - openBracketIndex);
                    players[name].HoleCards = HoleCards.FromCards(cardsString, true);
                }
            }

            if (handActionStartIndex != -1)
            {
                // "Hole cards:" lines after the action block name a seat, taken between the first
                // space and the first colon. The player in that seat gets the bracketed cards,
                // replacing any set earlier.
                for (var j = handLines.Length - 1; j > handActionStartIndex; j--)
                {
                    var secondline = handLines[j];
                    if (secondline.Contains("Hole cards:"))
                    {
                        int holeCardsSeat;
                        var idIndex = secondline.IndexOf("Hole cards:");
                        var startNumberIndex = secondline.IndexOf(' ') + 1;
                        var endNumberIndex = secondline.IndexOf(":");

                        if (startNumberIndex > 0 && endNumberIndex >= 0)
                        {
                            if (endNumberIndex - startNumberIndex >= 1 && int.TryParse(secondline.Substring(startNumberIndex, endNumberIndex - startNumberIndex), out holeCardsSeat))
                            {
                                var player = players.FirstOrDefault(x => x.SeatNumber == holeCardsSeat);
                                if (player != null)
                                {
                                    var bracketStart = secondline.IndexOf('[', idIndex) + 1;
                                    var bracketEnd = secondline.IndexOf(']', bracketStart);
                                    var holeCardString = secondline.Substring(bracketStart, bracketEnd - bracketStart);
                                    player.HoleCards = HoleCards.FromCards(holeCardString, true);
                                }
                            }
                        }
                    }
                }
            }

            return players;
        }

        /// <summary>
        /// Index of the first "*** SHOW DOWN ***" line between the two bounds, or -1. Only lines
        /// ending in '*' are compared.
        /// </summary>
        private int FindShowdownIndex(string[] handLines, int handActionStarting, int handActionStartIndex)
        {
            for (var i = handActionStarting; i < handActionStartIndex; ++i)
            {
                var compareLine = handLines[i];
                if (compareLine[compareLine.Length - 1] == '*')
                {
                    if (compareLine.StartsWith("*** SHOW DOWN ***", StringComparison.Ordinal))
                    {
                        return i;
                    }

                    if (compareLine.StartsWith("*** SHOW DOWN ***", StringComparison.Ordinal))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Walks back from the third-last line, skipping lines that start with 'S', 'T' or 'B'
        /// (seat, total and board lines), and returns the first other line. Reaching
        /// handActionsStarting throws IndexOutOfRangeException.
        /// </summary>
        private int FindActionEndIndex(string[] handLines, int handActionsStarting)
        {
            for (var i = handLines.Length - 3; i > handActionsStarting; --i)
            {
                var line = handLines[i];
                if (line[0] == 'S' || line[0] == 'T' || line[0] == 'B') // Total pot in hand or board are after
                {
                    continue;
                }

                return i;
            }

            throw new IndexOutOfRangeException("Unable to parser line containing ActionStartIndex");
        }

        /// <summary>
        /// Scans from the end. A "Board" or 'F' line gives the cards in its first brackets. A '*'
        /// line reached first means no board, and a preflop board comes back. Only a hand with
        /// neither throws CardException.
        /// </summary>
        protected override BoardCards ParseCommunityCards(string[] handLines)
        {
            var communityCards = BoardCards.ForPreflop();

            for (var i = handLines.Length - 1; i >= 0; i--)
            {
                var line = handLines[i];
                if (line[0] == '*')
                {
                    return communityCards;
                }

                if (line[0] == 'B') // Board
                {
                    return ParseBoardCards(line);
                }

                if (line[0] == 'F') // Flop
                {
                    return ParseBoardCards(line);
                }
            }

            throw new CardException(string.Empty, ">> Board cards could not be parsed");
        }

        private static BoardCards ParseBoardCards(string needle)
        {
            return BoardCards.FromCards(needle.TakeBetween("[", "]", false, false, StringComparison.Ordinal, false, false));
        }

        protected override string ParseHeroName(string[] handLines, PlayerList players)
        {
            foreach (var line in handLines)
            {
                if (line.StartsWith("Dealt to", StringComparison.Ordinal))
                {
                    var openBracket = line.IndexOf('[');
                    // "Dealt to " is 9 characters, and the name ends one before the space ahead of
                    // '['. Example: "Dealt to P1 [Ah Kd]" has '[' at 12, so the name is "P1".
                    // Cards are set only for a known player who has none yet.
                    var heroname = line.Substring(9, openBracket - 10);

                    if (players != null && players[heroname] != null && players[heroname].HoleCards == null)
                    {
                        // Everything from the first '[' to the line end, with brackets removed, so
                        // several bracket groups merge into one card list.
                        var cards = line.Substring(openBracket + 1, line.Length - openBracket - 2).Replace("[", string.Empty).Replace("]", string.Empty).Replace(",", ",");
                        players[heroname].HoleCards = HoleCards.FromCards(cards, false);
                    }

                    return heroname;
                }
            }

            return null;
        }

        /// <summary>
        /// Scanning from the end stops at the summary header, so only run-it lines after it count.
        /// FIRST boards go to the front and SECOND ones to the back. Cards already on the preflop
        /// board are removed from each. With no run-it line the result is null, not an empty array.
        /// </summary>
        protected override BoardCards[] ParseRunItBoards(string[] handLines, BoardCards preFlopBoardCards)
        {
            var list = new List<BoardCards>();

            for (var i = handLines.Length - 1; i > 0; i--)
            {
                var line = handLines[i];

                if (line.StartsWithIgnoreCase("*** SUMMARY"))
                {
                    break;
                }

                if (line.StartsWithIgnoreCase("*** FIRST Run it"))
                {
                    var cards = ParseBoardCards(line);
                    list.Insert(0, BoardCards.FromCards(string.Join("", cards.Where(x => !preFlopBoardCards.Contains(x)))));
                }
                else if (line.StartsWithIgnoreCase("*** SECOND Run it"))
                {
                    var cards = ParseBoardCards(line);
                    list.Add(BoardCards.FromCards(string.Join("", cards.Where(x => !preFlopBoardCards.Contains(x)))));
                }
            }

            if (list.Count > 0)
            {
                return list.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Starts at Preflop and hands each line to TryParseActionLine; returns the next index once
        /// that reports the end. A line that throws is logged and stops the loop. Running out of
        /// lines ends the same way, in InvalidHandException with the whole hand, while the line's
        /// own exception is only logged.
        /// </summary>
        public virtual int ParseStreets(string[] HandHistory, ref List<HandAction> handActions, int handActionStarting, out Street currentStreet)
        {
            currentStreet = Street.Preflop;

            for (var i = handActionStarting; i < HandHistory.Length; ++i)
            {
                var line = HandHistory[i];

                try
                {
                    if (TryParseActionLine(line, ref currentStreet, ref handActions))
                    {
                        return i + 1;
                    }
                }
                catch (Exception e)
                {
                    LBLogExtensions.Error(LogProvider.Log, this, line, e);
                    break;
                }
            }
            throw new InvalidHandException(string.Join(Environment.NewLine, HandHistory));
        }

        protected override string RemoveTextBeforeFirstHand(string rawHandHistories)
        {
            // Cuts only when the splitter is found after the first character; text that starts
            // with it, or lacks it, comes back whole.
            var splitterIndex = rawHandHistories.IndexOf(handSplitter);
            if (splitterIndex < 1)
            {
                return rawHandHistories;
            }

            return rawHandHistories.Substring(splitterIndex);
        }

        /// <summary>
        /// Replaces the markers used by IsTournamentSummary, ParseTournamentHand and RemoveTextBeforeFirstHand.
        /// </summary>
        protected void SetTournamentMarkers(string[] splittters, string _handsplitter)
        {
            tournamentMarkers = splittters;
            handSplitter = _handsplitter;
        }

        /// <summary>
        /// Case-insensitive "sit &amp; go"; it decides both the game type and which limit reader
        /// ParseLimit uses.
        /// </summary>
        protected virtual bool IsSixMax(string line)
        {
            return line.ContainsIgnoreCase("sit & go");
        }

        /// <summary>
        /// Prefix test, ignoring case, against the current tournament markers.
        /// </summary>
        private bool StartsWithTournamentMarker(string line)
        {
            return tournamentMarkers.Any(marker => line.StartsWith(marker, StringComparison.OrdinalIgnoreCase));
        }
    }
}
