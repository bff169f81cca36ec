/*
 * Turns raw hand-history text from one poker site into HandHistory objects by supplying the
 * site-specific steps that HandHistoryParserBase calls. Those steps split a file into hands and a
 * hand into cleaned lines, then read the date, format, game type, stakes, table, tournament
 * details, players, board and actions from those lines. ParseHandText keeps the raw text in
 * currentHandText so the line-based readers can also search the whole hand, and keeps the base
 * result in currentHand, which later steps read for game description, players, date and table
 * name. Player names are not taken from the text: a PlayerNameRegistry per tournament id or table
 * name maps each seat to a generated name that lasts across hands parsed by the same instance,
 * while the nick from the text is kept as PlayerNick. After the base parse, ParseFullHandHistory
 * renders the result through a converter fetched from ServiceLocator and stores that text on the
 * hand.
 */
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
using HandHistories.Parser.Converters;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils.FastParsing;
using HandHistories.Parser.Parsers.Base;
using Microsoft.Practices.ServiceLocation;
using LeakBuster.Common.Entities;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Utils;
using LeakBuster.Entities;

namespace IgnitionParsers
{
    /// <summary>
    /// An instance holds per-hand state (currentHand, currentHandText) and the cross-hand name
    /// registries in plain fields, so calls on one instance must not overlap.
    /// </summary>
    internal class IgnitionHandHistoryParser : HandHistoryParserBase
    {
        /// <summary>
        /// Three looked-up prefixes that mark where a hand's text begins. HasKnownHandMarker looks
        /// for them in the first 50 characters, and SplitIntoLines cuts the first line that holds
        /// one so the line starts at it.
        /// </summary>
        private static readonly string[] HandMarkers = new string[3]
        {
            Resources.Lookup.vfhMRO3Vr2(27416),
            Resources.Lookup.vfhMRO3Vr2(27432),
            Resources.Lookup.vfhMRO3Vr2(27446)
        };

        /// <summary>
        /// The HandHistory returned by the latest base.ParseHandText call. ParseTableName,
        /// ParsePlayers, ReadHandActions, AssignDealerSeat and the registry lookup read its game
        /// description, players, date and table name.
        /// </summary>
        private HandHistory currentHand;

        /// <summary>
        /// Whole raw text of the hand, set before the base parse runs. ParseGameType, ParseLimit,
        /// ParseTableType and ParseTournamentDescriptor search it for details outside the line they
        /// read, and each null-checks it, skipping that search when it is unset.
        /// </summary>
        private string currentHandText;

        /// <summary>
        /// Reused for every file, hence compiled. SplitUpMultipleHands uses it only when the text
        /// contains the looked-up separator it tests for.
        /// </summary>
        private static readonly Regex HandSplitRegex = new Regex(Resources.Lookup.vfhMRO3Vr2(27466), RegexOptions.Compiled);

        /// <summary>
        /// Used by SplitUpMultipleHands for text that lacks that separator.
        /// </summary>
        private static readonly Regex FallbackHandSplitRegex = new Regex(Resources.Lookup.vfhMRO3Vr2(3262), RegexOptions.Compiled);
        /// <summary>
        /// Registries keyed by GetRegistryKey: a tournament id or a table name. Entries live as
        /// long as the parser instance. This class never removes a key; GetPlayerNameRegistry only
        /// replaces the registry under one.
        /// </summary>
        private readonly Dictionary<string, PlayerNameRegistry> playerNameRegistries = new Dictionary<string, PlayerNameRegistry>();

        public override EnumPokerSites SiteName => EnumPokerSites.Ignition;

        /// <summary>
        /// Capability flags are read by the base parser. They state that amounts are not decimal
        /// chips, that hole cards and seat numbers are parsed, and that only real-money games and
        /// tournaments are handled.
        /// </summary>
        public override bool UsesDecimalChips()
        {
            return false;
        }

        public override bool SupportsHoleCardParsing()
        {
            return true;
        }

        public override bool HasSeatNumbers()
        {
            return true;
        }

        public override bool IsRealMoneyOnly()
        {
            return true;
        }

        public override bool SupportsTournaments()
        {
            return true;
        }

        /// <summary>
        /// Picks the split pattern with the same separator test that SplitIntoLines uses to choose
        /// its line break. Blank pieces are dropped and each remaining piece has CR and LF trimmed
        /// from both ends. The result is a lazy LINQ sequence, so splitting happens only when it is
        /// enumerated.
        /// </summary>
        public override IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            if (rawHandHistories.Contains(Resources.Lookup.vfhMRO3Vr2(16304)))
            {
                return HandSplitRegex.Split(rawHandHistories).Where((string s) => !string.IsNullOrWhiteSpace(s)).Select((string s) => s.Trim('\r', '\n'));
            }
            return FallbackHandSplitRegex.Split(rawHandHistories).Where((string s) => !string.IsNullOrWhiteSpace(s)).Select((string s) => s.Trim('\r', '\n'));
        }

        /// <summary>
        /// True only when the text is longer than 50 characters and one of HandMarkers occurs,
        /// ignoring case, within its first 50 characters. Null, empty or shorter text gives false.
        /// </summary>
        public static bool HasKnownHandMarker(string handText)
        {
            if (!string.IsNullOrEmpty(handText))
            {
                // IndexOf with start 0 and count 50 throws when the text is shorter than 50
                // characters, so the length test runs first inside the lambda.
                return HandMarkers.Any((string prefix) => handText.Length > 50 && !(handText.IndexOf(prefix, 0, 50, StringComparison.OrdinalIgnoreCase) < 0));
            }
            return false;
        }

        /// <summary>
        /// Runs the whole base parse, then has the converter resolved from ServiceLocator.Current
        /// render the parsed hand, and stores that rendering in FullHandHistoryText. A locator
        /// provider able to resolve IHandHistoryToIPokerConverter must be registered before this is
        /// called.
        /// </summary>
        public override HandHistory ParseFullHandHistory(string handText, string fileName = null, bool rethrowExceptions = false, bool quickParse = false)
        {
            HandHistory handHistory = base.ParseFullHandHistory(handText, fileName, rethrowExceptions, quickParse);
            string fullHandHistoryText = ServiceLocator.Current.GetInstance<IHandHistoryToIPokerConverter>().Convert(handHistory);
            handHistory.FullHandHistoryText = fullHandHistoryText;
            return handHistory;
        }

        protected override HandHistory ParseHandText(string handText)
        {
            // Set before the base parse so the line-based hooks it calls can search this hand's
            // full text.
            currentHandText = handText;
            currentHand = base.ParseHandText(handText);
            return currentHand;
        }

        /// <summary>
        /// A hand counts as valid as soon as any line starts with the looked-up text (a
        /// case-sensitive StartsWith). An empty array is invalid.
        /// </summary>
        public override bool IsValidHand(string[] handLines)
        {
            for (int i = 0; i < handLines.Length; i++)
            {
                if (handLines[i].StartsWith(Resources.Lookup.vfhMRO3Vr2(6386)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Never reports a cancelled hand; validity is just the IsValidHand result.
        /// </summary>
        public override bool IsValidOrCanceledHand(string[] handLines, out bool isCancelled)
        {
            isCancelled = false;
            return IsValidHand(handLines);
        }

        /// <summary>
        /// Splits on one of two looked-up separators, chosen by whether the text contains the
        /// separator that SplitUpMultipleHands also tests for, and drops empty entries. Each line
        /// is trimmed and has two looked-up substrings removed, plus a third when present.
        /// </summary>
        protected override string[] SplitIntoLines(string handText)
        {
            string[] separators = ((!handText.Contains(Resources.Lookup.vfhMRO3Vr2(16304))) ? new string[1] { Resources.Lookup.vfhMRO3Vr2(25832) } : new string[1] { Resources.Lookup.vfhMRO3Vr2(16304) });
            string[] lines = handText.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            int markerIndex = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                // Trim runs before the removals, so whitespace left next to a removed substring
                // stays in the line.
                lines[i] = lines[i].Trim().Replace(Resources.Lookup.vfhMRO3Vr2(25832), string.Empty).Replace(Resources.Lookup.vfhMRO3Vr2(3256), string.Empty);
                if (lines[i].Contains(Resources.Lookup.vfhMRO3Vr2(25838)))
                {
                    lines[i] = lines[i].Replace(Resources.Lookup.vfhMRO3Vr2(25838), string.Empty);
                }
                // The marker search stops after the first line where any HandMarkers entry is
                // found; lines after it are not cut.
                if (markerIndex < 0)
                {
                    foreach (string marker in HandMarkers)
                    {
                        // markerIndex is overwritten for each marker tried. When no marker matches
                        // on this line it ends at -1, and the search carries on with the next
                        // line.
                        markerIndex = lines[i].IndexOf(marker);
                        if (markerIndex > 0)
                        {
                            // A marker found mid-line cuts off everything before it; for example,
                            // a marker at index 7 drops the first seven characters.
                            lines[i] = lines[i].Substring(markerIndex);
                            break;
                        }
                        if (markerIndex == 0)
                        {
                            break;
                        }
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// Reads the date from the first line after the last occurrence of a looked-up separator,
        /// starting three characters past where that separator begins. A missing separator throws
        /// ParseHandDateException.
        /// </summary>
        protected override DateTime ParseDateUtc(string[] handLines)
        {
            int separatorIndex = handLines[0].LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6506));
            if (separatorIndex < 0)
            {
                throw new ParseHandDateException(handLines[0], Resources.Lookup.vfhMRO3Vr2(25844));
            }
            string dateText = handLines[0].Substring(separatorIndex + 3).Trim();
            try
            {
                bool isUtc = false;
                // When the date text carries this looked-up marker, it is cut before another
                // marker, and the parsed value is labelled UTC without shifting it.
                if (dateText.Contains(Resources.Lookup.vfhMRO3Vr2(14716)))
                {
                    isUtc = true;
                    dateText = dateText.TakeBetween(string.Empty, Resources.Lookup.vfhMRO3Vr2(2550), false, true);
                }
                // The invariant culture keeps parsing independent of the machine's regional
                // settings. Any failure inside the try, including from TakeBetween, is rethrown as
                // ParseHandDateException with the date text.
                DateTime dateTime = DateTime.Parse(dateText, CultureInfo.InvariantCulture);
                if (isUtc)
                {
                    dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
                }
                else
                {
                    // A parsed value whose kind is not UTC is treated by ToUniversalTime as local
                    // time of the machine running the parser, so the result depends on that
                    // machine's time zone.
                    dateTime = dateTime.ToUniversalTime();
                }
                return dateTime;
            }
            catch
            {
                throw new ParseHandDateException(handLines[0], Resources.Lookup.vfhMRO3Vr2(25908) + dateText + Resources.Lookup.vfhMRO3Vr2(23914));
            }
        }

        /// <summary>
        /// A first line containing the looked-up text, ignoring case, means a tournament; anything
        /// else is a cash game.
        /// </summary>
        protected override PokerFormat ParsePokerFormat(string[] handLines)
        {
            if (!handLines[0].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(8564)))
            {
                return PokerFormat.CashGame;
            }
            return PokerFormat.Tournament;
        }

        /// <summary>
        /// isOmaha is forced false when hi-lo matched, so at most one Omaha variant applies, and
        /// Hold'em is the default. Fixed and pot limit are each looked for in the header and
        /// anywhere in the hand text. Fixed limit is tested first in every branch, so a hand
        /// matching both reads as fixed limit; matching neither gives no limit.
        /// </summary>
        protected override GameType ParseGameType(string[] handLines)
        {
            string header = handLines[0];
            bool isOmahaHiLo = header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(25948));
            bool isOmaha = !isOmahaHiLo && header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(25972));
            bool isFixedLimit = header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(25986)) || currentHandText?.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26012)) == true;
            bool isPotLimit = isFixedLimit || header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26034)) || currentHandText?.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26056)) == true;
            if (isOmahaHiLo)
            {
                if (!isFixedLimit)
                {
                    if (!isPotLimit)
                    {
                        return GameType.NoLimitOmahaHiLo;
                    }
                    return GameType.PotLimitOmahaHiLo;
                }
                return GameType.FixedLimitOmahaHiLo;
            }
            if (isOmaha)
            {
                if (!isFixedLimit)
                {
                    if (!isPotLimit)
                    {
                        return GameType.NoLimitOmaha;
                    }
                    return GameType.PotLimitOmaha;
                }
                return GameType.FixedLimitOmaha;
            }
            if (!isFixedLimit)
            {
                if (!isPotLimit)
                {
                    return GameType.NoLimitHoldem;
                }
                return GameType.PotLimitHoldem;
            }
            return GameType.FixedLimitHoldem;
        }

        /// <summary>
        /// Tries three stake sources in order and returns the first that parses: tournament blinds
        /// in the header, cash stakes anywhere in the hand text, then a stakes part on the second
        /// line. If none parses, the result is zero blinds in USD rather than an exception.
        /// </summary>
        protected override Limit ParseLimit(string[] handLines)
        {
            string header = handLines[0];
            if (header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(8564)))
            {
                // Tournament blinds lie between two header markers as "small/big" and are recorded
                // as chips; for example, "100/200" gives SB 100 and BB 200. Any count of pieces
                // other than two skips this source.
                string blindsText = header.TakeBetween(Resources.Lookup.vfhMRO3Vr2(1968), Resources.Lookup.vfhMRO3Vr2(26072));
                if (!string.IsNullOrEmpty(blindsText))
                {
                    string[] blinds = blindsText.Split('/');
                    if (blinds.Length == 2 && ParserUtils.TryParseMoney(blinds[0], out decimal smallBlind) && ParserUtils.TryParseMoney(blinds[1], out decimal bigBlind))
                    {
                        return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, Currency.Chips, false);
                    }
                }
            }
            if (!string.IsNullOrEmpty(currentHandText))
            {
                // Cash stakes lie between a looked-up marker and the next separator. That marker
                // means USD; when it yields nothing, a second marker is tried, and that one means
                // EURO.
                string stakesText = currentHandText.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26082), Resources.Lookup.vfhMRO3Vr2(6506));
                Currency currency = Currency.USD;
                if (string.IsNullOrEmpty(stakesText))
                {
                    stakesText = currentHandText.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26092), Resources.Lookup.vfhMRO3Vr2(6506));
                    currency = Currency.EURO;
                }
                if (!string.IsNullOrEmpty(stakesText))
                {
                    // dashIndex > 0 requires at least one character before the dash; for example,
                    // "0.10-0.25" gives 0.10 and 0.25. Everything after the dash goes to
                    // TryParseMoney as the big blind.
                    int dashIndex = stakesText.IndexOf('-');
                    if (dashIndex > 0)
                    {
                        string smallBlindText = stakesText.Substring(0, dashIndex);
                        string bigBlindText = stakesText.Substring(dashIndex + 1);
                        if (ParserUtils.TryParseMoney(smallBlindText, out decimal smallBlind) && ParserUtils.TryParseMoney(bigBlindText, out decimal bigBlind))
                        {
                            return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, currency, false);
                        }
                    }
                }
            }
            // handLines[1] is read here, so a hand reaching this point needs at least two lines.
            // The currency comes from the small-blind text through the TryParseMoney overload, and
            // only the first two dash-separated pieces are used.
            if (handLines[1].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26102)))
            {
                string[] stakes = handLines[1].TakeBetween(Resources.Lookup.vfhMRO3Vr2(26126), string.Empty, false, false, StringComparison.OrdinalIgnoreCase).Split('-');
                if (stakes.Length > 1 && ParserUtils.TryParseMoney(stakes[0], out decimal smallBlind, out Currency currencyType) && ParserUtils.TryParseMoney(stakes[1], out decimal bigBlind))
                {
                    return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, currencyType, false);
                }
            }
            return Limit.FromSmallBlindBigBlind(default(decimal), default(decimal), Currency.USD, false);
        }

        /// <summary>
        /// FastFold applies whenever the header has its marker. Jackpot needs both a tournament
        /// header and a marker somewhere in the whole hand text. Everything else is Regular.
        /// </summary>
        protected override TableType ParseTableType(string[] handLines)
        {
            if (handLines[0].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26146)))
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.FastFold);
            }
            if (!string.IsNullOrEmpty(currentHandText) && handLines[0].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(8564)) && currentHandText.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3120)))
            {
                return TableType.FromTableTypeDescriptions(TableTypeDescription.Jackpot);
            }
            return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
        }

        /// <summary>
        /// AssignSeatType later overwrites the game description's SeatType with a value based on
        /// player counts.
        /// </summary>
        protected override SeatType ParseSeatType(string[] handLines)
        {
            return SeatType.AllSeatType();
        }

        /// <summary>
        /// Builds the tournament description from the header, the result lines and the whole hand
        /// text, and every part is optional. Missing pieces fall back to a name made from the id, a
        /// zero USD buy-in and the speed rules below.
        /// </summary>
        protected override TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
        {
            TournamentDescriptor tournamentDescriptor = new TournamentDescriptor
            {
                TournamentId = handLines[0].TakeBetween(Resources.Lookup.vfhMRO3Vr2(3720), Resources.Lookup.vfhMRO3Vr2(2550), false, false, StringComparison.OrdinalIgnoreCase)
            };
            for (int lineIndex = handLines.Length - 1; lineIndex > 0; lineIndex--)
            {
                string line = handLines[lineIndex];
                string positionText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26176), "", false, false, StringComparison.OrdinalIgnoreCase);
                if (!string.IsNullOrEmpty(positionText) && int.TryParse(positionText, out var finishPosition))
                {
                    tournamentDescriptor.FinishPosition = finishPosition;
                    continue;
                }
                string winningText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26210), Resources.Lookup.vfhMRO3Vr2(4318), false, false, StringComparison.OrdinalIgnoreCase);
                if (!string.IsNullOrEmpty(winningText) && ParserUtils.TryParseMoney(winningText, out var winning))
                {
                    tournamentDescriptor.Winning = winning;
                }
            }
            if (!string.IsNullOrEmpty(currentHandText))
            {
                // typeStart is the second occurrence of the separator in the hand text, and
                // typeEnd is the next one at least three characters later. The text between them,
                // minus the first three characters, decides SnG or MTT. Fewer than two occurrences
                // leave TournamentsTags unset here.
                int typeStart = currentHandText.IndexOf(Resources.Lookup.vfhMRO3Vr2(6506), currentHandText.IndexOf(Resources.Lookup.vfhMRO3Vr2(6506)) + 1);
                int typeEnd = currentHandText.IndexOf(Resources.Lookup.vfhMRO3Vr2(6506), typeStart + 3);
                if (typeStart > 0 && typeEnd > 0)
                {
                    string typeText = currentHandText.Substring(typeStart + 3, typeEnd - typeStart - 3);
                    tournamentDescriptor.TournamentsTags = typeText.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26252)) ? TournamentsTags.SnG : TournamentsTags.MTT;
                }
                // The buy-in starts at the second-to-last occurrence of a looked-up marker,
                // because LastIndexOf with a start index searches backwards from buyinStart - 1.
                // With a single occurrence, the second search gives -1 and the other marker is
                // tried, which means a euro buy-in.
                int buyinStart = currentHandText.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(3212));
                buyinStart = ((buyinStart > 0) ? currentHandText.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(3212), buyinStart - 1) : buyinStart);
                Currency currencyType = Currency.USD;
                if (buyinStart < 0)
                {
                    buyinStart = currentHandText.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(26262));
                    buyinStart = ((buyinStart > 0) ? currentHandText.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(26262), buyinStart - 1) : buyinStart);
                    currencyType = Currency.EURO;
                }
                if (buyinStart > 0)
                {
                    int buyinEnd = currentHandText.IndexOf(Resources.Lookup.vfhMRO3Vr2(6506), buyinStart + 1);
                    if (buyinEnd > 0)
                    {
                        // The buy-in text runs from the marker up to the next separator and is
                        // split at the first dash into buy-in and rake. The marker itself is the
                        // start of buyinAmountText and goes to TryParseMoney with the amount.
                        string buyinText = currentHandText.Substring(buyinStart, buyinEnd - buyinStart);
                        int dashIndex = buyinText.IndexOf('-');
                        if (dashIndex > 0)
                        {
                            string buyinAmountText = buyinText.Substring(0, dashIndex);
                            string rakeText = buyinText.Substring(dashIndex + 1);
                            if (ParserUtils.TryParseMoney(buyinAmountText, out var buyinAmount) && ParserUtils.TryParseMoney(rakeText, out var rake))
                            {
                                tournamentDescriptor.BuyIn = Buyin.FromBuyinRake(buyinAmount, rake, currencyType, false);
                            }
                        }
                    }
                    // The name sits between typeEnd and the last separator at or before
                    // buyinStart, and is taken only when more than three characters lie between
                    // them. For example, typeEnd 40 and nameEnd 60 give Substring(43, 17).
                    if (typeEnd > 0 && buyinStart - typeEnd > 3)
                    {
                        int nameEnd = currentHandText.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6506), buyinStart);
                        if (nameEnd - typeEnd > 3)
                        {
                            tournamentDescriptor.TournamentName = currentHandText.Substring(typeEnd + 3, nameEnd - typeEnd - 3);
                        }
                    }
                }
            }
            // Without a parsed name, one is built from a looked-up prefix and the tournament id.
            if (string.IsNullOrEmpty(tournamentDescriptor.TournamentName))
            {
                tournamentDescriptor.TournamentName = Resources.Lookup.vfhMRO3Vr2(3720) + tournamentDescriptor.TournamentId;
            }
            // Speed is 3 when the name or the header carries their markers, 2 when the name
            // carries another marker, and 1 otherwise. The number is cast straight to
            // TournamentSpeed, so these values must stay in step with that enum.
            int speed;
            if (!string.IsNullOrEmpty(tournamentDescriptor.TournamentName) && tournamentDescriptor.TournamentName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26268)))
            {
                speed = 3;
            }
            else if (!handLines[0].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26294)))
            {
                if (!string.IsNullOrEmpty(tournamentDescriptor.TournamentName) && tournamentDescriptor.TournamentName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(26310)))
                {
                    speed = 2;
                }
                else
                {
                    speed = 1;
                }
            }
            else
            {
                speed = 3;
            }
            tournamentDescriptor.Speed = (TournamentSpeed)speed;
            // A buy-in that was not parsed becomes zero buy-in and zero rake in USD, so BuyIn is
            // never null on return.
            tournamentDescriptor.BuyIn = tournamentDescriptor.BuyIn ?? Buyin.FromBuyinRake(default(decimal), default(decimal), Currency.USD, false);
            return tournamentDescriptor;
        }

        /// <summary>
        /// The hand id is the header text between two markers, trimmed of spaces and then colons.
        /// It is returned as text but must parse as a long; for example, "1234:" gives "1234". An
        /// empty or non-numeric id throws HandIdException.
        /// </summary>
        protected override string ParseHandId(string[] handLines)
        {
            string handId = handLines[0].TakeBetween(Resources.Lookup.vfhMRO3Vr2(6298), Resources.Lookup.vfhMRO3Vr2(2550)).Trim();
            if (string.IsNullOrEmpty(handId))
            {
                throw new HandIdException(handLines[0], Resources.Lookup.vfhMRO3Vr2(26324));
            }
            handId = handId.Trim(':');
            if (!long.TryParse(handId, out long _))
            {
                throw new HandIdException(handLines[0], Resources.Lookup.vfhMRO3Vr2(26374) + handId + Resources.Lookup.vfhMRO3Vr2(23914));
            }
            return handId;
        }

        /// <summary>
        /// Tries two header patterns, and both results get the same looked-up prefix; the first
        /// pattern also has commas and spaces trimmed. Failing those, a tournament name on
        /// currentHand's game description is used, and otherwise TableNameException is thrown. For
        /// cash games this name also keys the player-name registry.
        /// </summary>
        protected override string ParseTableName(string[] handLines)
        {
            string tableName = handLines[0].TakeBetween(Resources.Lookup.vfhMRO3Vr2(26438), Resources.Lookup.vfhMRO3Vr2(2550)).Trim(',', ' ');
            if (!string.IsNullOrEmpty(tableName))
            {
                return Resources.Lookup.vfhMRO3Vr2(26450) + tableName;
            }
            tableName = handLines[0].TakeBetween(Resources.Lookup.vfhMRO3Vr2(26468), Resources.Lookup.vfhMRO3Vr2(2550));
            if (!string.IsNullOrEmpty(tableName))
            {
                return Resources.Lookup.vfhMRO3Vr2(26450) + tableName;
            }
            if (currentHand.GameDescription != null && currentHand.GameDescription.IsTournament && !string.IsNullOrEmpty(currentHand.GameDescription.Tournament.TournamentName))
            {
                return currentHand.GameDescription.Tournament.TournamentName;
            }
            throw new TableNameException(handLines[0], Resources.Lookup.vfhMRO3Vr2(26478));
        }

        /// <summary>
        /// Returns the first seat number found on a line by either marker pair, and stops at the
        /// first line starting with another marker. It returns 0 when nothing is found, and
        /// AssignDealerSeat then fills the position in. Non-numeric seat text throws
        /// DealerPositionException.
        /// </summary>
        protected override int ParseDealerPosition(string[] handLines)
        {
            foreach (string line in handLines)
            {
                string seatText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26536), Resources.Lookup.vfhMRO3Vr2(4318));
                if (string.IsNullOrEmpty(seatText))
                {
                    seatText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(26564), Resources.Lookup.vfhMRO3Vr2(4318));
                }
                if (!string.IsNullOrEmpty(seatText))
                {
                    if (!int.TryParse(seatText, out var seat))
                    {
                        throw new DealerPositionException(line, Resources.Lookup.vfhMRO3Vr2(26620) + seatText + Resources.Lookup.vfhMRO3Vr2(5702));
                    }
                    return seat;
                }
                if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(3966)))
                {
                    break;
                }
            }
            return 0;
        }

        protected override BoardCards ParseCommunityCards(string[] handLines)
        {
            string boardText = string.Empty;
            bool searchSummary = true;
            for (int lineIndex = handLines.Length - 1; lineIndex > 0; lineIndex--)
            {
                if (searchSummary)
                {
                    boardText = handLines[lineIndex].TakeBetween(Resources.Lookup.vfhMRO3Vr2(26700), Resources.Lookup.vfhMRO3Vr2(4318), false, false, StringComparison.OrdinalIgnoreCase);
                    if (!string.IsNullOrEmpty(boardText))
                    {
                        boardText = boardText.Trim();
                        break;
                    }
                    if (handLines[lineIndex].StartsWith(Resources.Lookup.vfhMRO3Vr2(4386)))
                    {
                        searchSummary = false;
                    }
                }
                else
                {
                    boardText = handLines[lineIndex].TakeBetween(Resources.Lookup.vfhMRO3Vr2(26718), Resources.Lookup.vfhMRO3Vr2(4318), false, true);
                    if (!string.IsNullOrEmpty(boardText))
                    {
                        boardText = boardText.Replace(Resources.Lookup.vfhMRO3Vr2(4318), string.Empty).Replace(Resources.Lookup.vfhMRO3Vr2(4312), string.Empty).Trim();
                        break;
                    }
                    if (handLines[lineIndex].StartsWith(Resources.Lookup.vfhMRO3Vr2(4694), StringComparison.OrdinalIgnoreCase))
                    {
                        return BoardCards.ForPreflop();
                    }
                }
            }
            return BoardCards.FromCards(boardText);
        }

        protected override PlayerList ParsePlayers(string[] handLines)
        {
            int seatCount = 0;
            PlayerList playerList = new PlayerList();
            PlayerNameRegistry registry = GetPlayerNameRegistry();
            for (int i = 1; i < handLines.Length; i++)
            {
                if (handLines[i].StartsWith(Resources.Lookup.vfhMRO3Vr2(4386)))
                {
                    break;
                }
                string seatText = handLines[i].TakeBetween(Resources.Lookup.vfhMRO3Vr2(4398), Resources.Lookup.vfhMRO3Vr2(4412), false, false, StringComparison.OrdinalIgnoreCase);
                if (!string.IsNullOrEmpty(seatText))
                {
                    if (!int.TryParse(seatText, out var seatNumber))
                    {
                        throw new PlayersException(handLines[i], Resources.Lookup.vfhMRO3Vr2(26732) + seatText + Resources.Lookup.vfhMRO3Vr2(5702));
                    }
                    seatCount++;
                    string nick = handLines[i].TakeBetween(Resources.Lookup.vfhMRO3Vr2(4418), Resources.Lookup.vfhMRO3Vr2(1968)).CollapseSpaces();
                    string stackText = handLines[i].TakeBetween(Resources.Lookup.vfhMRO3Vr2(4426), Resources.Lookup.vfhMRO3Vr2(2550));
                    if (!ParserUtils.TryParseMoney(stackText, out var stack))
                    {
                        throw new PlayersException(handLines[i], Resources.Lookup.vfhMRO3Vr2(26796) + stackText + Resources.Lookup.vfhMRO3Vr2(5702));
                    }
                    // The name comes from the registry by seat number. A seat without one gets a
                    // name from Utils.GenerateRandomPlayerName, which is stored so the seat keeps
                    // that name in later hands with the same registry key, and the registry's
                    // highest seat is raised when needed.
                    if (!registry.GetPlayerNames().TryGetValue(seatNumber, out var playerName))
                    {
                        playerName = Utils.GenerateRandomPlayerName(seatNumber);
                        registry.GetPlayerNames().Add(seatNumber, playerName);
                        registry.SetMaxSeatNumber((seatNumber > registry.GetMaxSeatNumber()) ? seatNumber : registry.GetMaxSeatNumber());
                    }
                    // PlayerId is always the seat number from the text. Cash games keep that seat
                    // number, while tournaments renumber by order of appearance: seats 2, 5 and 7
                    // become 1, 2 and 3, with PlayerId staying 2, 5 and 7.
                    Player player = new Player
                    {
                        PlayerId = seatNumber,
                        PlayerName = playerName,
                        PlayerNick = nick,
                        StartingStack = stack,
                        SeatNumber = ((!currentHand.GameDescription.IsTournament) ? seatNumber : seatCount)
                    };
                    playerList.Add(player);
                }
            }
            return playerList;
        }

        /// <summary>
        /// The first player whose nick contains the looked-up text, ignoring case, is the hero. Its
        /// PlayerName is overwritten with a fixed looked-up name, and the registry still holds the
        /// generated name for that seat. No match returns null.
        /// </summary>
        protected override string FindHeroName(string[] handLines, PlayerList players)
        {
            Player hero = players.FirstOrDefault((Player x) => x.PlayerNick.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(47634)));
            if (hero != null)
            {
                hero.PlayerName = Resources.Lookup.vfhMRO3Vr2(18640);
                return hero.PlayerName;
            }
            return null;
        }

        /// <summary>
        /// Builds actions from lines of the form nick, separator, action text, starting on the
        /// preflop street. Each action is recorded under the player's PlayerName, not the nick.
        /// </summary>
        protected override List<HandAction> ReadHandActions(string[] handLines, GameType gameType = GameType.Unknown)
        {
            List<HandAction> actions = new List<HandAction>();
            PlayerNameRegistry registry = GetPlayerNameRegistry();
            // ToDictionary throws ArgumentException when two players share a nick.
            Dictionary<string, Player> playersLookup = currentHand.Players.ToDictionary((Player p) => p.PlayerNick, (Player p) => p);
            Street street = Street.Preflop;
            for (int i = 0; i < handLines.Length; i++)
            {
                // A line that starts with '*' and ends in ']' or '*' is a street header.
                // ReadStreetMarker updates street and returns true only for the header that ends
                // the action section, which stops the loop.
                char lastChar = handLines[i][handLines[i].Length - 1];
                if ((lastChar == ']' || lastChar == '*') && handLines[i][0] == '*')
                {
                    if (!ReadStreetMarker(handLines[i], ref street))
                    {
                        continue;
                    }
                    break;
                }
                // Lines that do not split into exactly two parts are skipped, including lines that
                // contain the separator more than once.
                string[] parts = handLines[i].Split(new string[1] { Resources.Lookup.vfhMRO3Vr2(8858) }, StringSplitOptions.None);
                if (parts.Length != 2)
                {
                    continue;
                }
                string nickName = parts[0].Trim().CollapseSpaces();
                string actionText = parts[1].Trim().CollapseSpaces();
                // Both sides are space-collapsed (ParsePlayers collapses nicks too), so a nick
                // still unmatched after that throws HandActionException.
                if (!playersLookup.TryGetValue(nickName, out var player))
                {
                    throw new HandActionException(handLines[i], Resources.Lookup.vfhMRO3Vr2(2144) + nickName + Resources.Lookup.vfhMRO3Vr2(26874));
                }
                // In cash games this action drops the seat's registry entry, so the next hand at
                // that seat gets a new generated name; the line adds no action. PlayerId equals
                // the seat number, which is the registry's key.
                if (!currentHand.GameDescription.IsTournament && actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(26900), StringComparison.OrdinalIgnoreCase))
                {
                    registry.GetPlayerNames().Remove(player.PlayerId);
                    continue;
                }
                // The hole cards are the text between two markers on this line. An empty
                // extraction leaves HoleCards as they were.
                if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(26936), StringComparison.OrdinalIgnoreCase))
                {
                    string holeCards = actionText.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4312), Resources.Lookup.vfhMRO3Vr2(4318)).Trim();
                    if (!string.IsNullOrEmpty(holeCards))
                    {
                        player.HoleCards = HoleCards.FromCards(holeCards);
                    }
                    continue;
                }
                // Prefixes are tested in this order and the first match wins, so any new prefix
                // that begins with an existing one must be tested before it. Action texts matching
                // no prefix are skipped.
                bool allIn = false;
                int amountIndex = -1;
                HandActionType type;
                if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(1382), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.ANTE;
                    // The amount is the last space-separated word. For an action text ending in "
                    // 2.50", amountIndex points just past that space, at "2.50". Check and fold
                    // leave amountIndex at -1 and text without a space gives 0; in both cases the
                    // amount stays zero.
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(26960), StringComparison.OrdinalIgnoreCase))
                {
                    allIn = true;
                    type = HandActionType.ALL_IN;
                    // All-in and raise texts are cut at the first looked-up marker before the
                    // amount is taken, so the amount is the last word before that marker.
                    int cutIndex = actionText.IndexOf(Resources.Lookup.vfhMRO3Vr2(7886));
                    if (cutIndex > 0)
                    {
                        actionText = actionText.Substring(0, cutIndex);
                    }
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(26976), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.BET;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(26988), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.BIG_BLIND;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(1462), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.CALL;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27010), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.CHECK;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(1670), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.FOLD;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27026), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.POSTS;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27040), StringComparison.OrdinalIgnoreCase))
                {
                    // Setting street to Summary here puts this action and every later action in
                    // the loop on the summary street.
                    street = Street.Summary;
                    type = HandActionType.WINS;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27066), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.RAISE;
                    int cutIndex = actionText.IndexOf(Resources.Lookup.vfhMRO3Vr2(7886));
                    if (cutIndex > 0)
                    {
                        actionText = actionText.Substring(0, cutIndex);
                    }
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else if (actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27082), StringComparison.OrdinalIgnoreCase))
                {
                    type = HandActionType.UNCALLED_BET;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                else
                {
                    if (!actionText.StartsWith(Resources.Lookup.vfhMRO3Vr2(27116), StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    type = HandActionType.SMALL_BLIND;
                    amountIndex = actionText.LastIndexOf(' ') + 1;
                }
                decimal amount = default(decimal);
                if (amountIndex > 0)
                {
                    amount = ParserUtils.ParseMoney(actionText.Substring(amountIndex));
                }
                HandAction action = new HandAction(player.PlayerName, type, amount, street, allIn);
                actions.Add(action);
            }
            return actions;
        }

        protected override Buyin ParseBuyin(string[] handLines)
        {
            throw new NotImplementedException(Resources.Lookup.vfhMRO3Vr2(27142));
        }

        /// <summary>
        /// A tournament not yet tagged MTT becomes MTT when any PlayerId, which is a seat number
        /// from the text, exceeds 9. If no dealer seat was parsed, or the hand is an MTT, the
        /// dealer becomes the player whose nick ranks highest in GetPositionRank. OrderBy is
        /// stable, so among equal ranks the last player in list order wins, and that player's
        /// SeatNumber, renumbered in tournaments, becomes the button.
        /// </summary>
        protected override void AssignDealerSeat(string[] handLines, HandHistorySummary summary, string handText)
        {
            if (currentHand.GameDescription.IsTournament && currentHand.GameDescription.Tournament.TournamentsTags != TournamentsTags.MTT && currentHand.Players.Any((Player x) => x.PlayerId > 9))
            {
                currentHand.GameDescription.Tournament.TournamentsTags = TournamentsTags.MTT;
            }
            if (currentHand.DealerButtonPosition == 0 || (currentHand.GameDescription.IsTournament && currentHand.GameDescription.Tournament.TournamentsTags == TournamentsTags.MTT))
            {
                Player dealer = currentHand.Players.OrderBy((Player p) => GetPositionRank(p.PlayerNick)).LastOrDefault();
                currentHand.DealerButtonPosition = dealer.SeatNumber;
            }
        }

        /// <summary>
        /// Jackpot tournaments get 3 seats, and MTTs get 6 or 9 depending on a name marker. Every
        /// other hand uses the registry's highest seat seen: above 6 gives 9, 2 or less gives 2,
        /// and anything else gives 6. For example, a highest seat of 4 gives 6 and 8 gives 9. The
        /// player count replaces the result when it is larger.
        /// </summary>
        protected override void AssignSeatType(HandHistory handHistory)
        {
            int maxPlayers = 0;
            if (handHistory.GameDescription.IsTournament)
            {
                if (Enumerable.Contains(handHistory.GameDescription.TableType, TableTypeDescription.Jackpot))
                {
                    maxPlayers = 3;
                }
                else if (handHistory.GameDescription.Tournament.TournamentsTags == TournamentsTags.MTT)
                {
                    maxPlayers = ((!string.IsNullOrEmpty(handHistory.GameDescription.Tournament.TournamentName) && handHistory.GameDescription.Tournament.TournamentName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(27238))) ? 6 : 9);
                }
            }
            if (maxPlayers == 0)
            {
                PlayerNameRegistry registry = GetPlayerNameRegistry();
                maxPlayers = ((registry.GetMaxSeatNumber() > 6) ? 9 : ((registry.GetMaxSeatNumber() <= 2) ? 2 : 6));
                if (maxPlayers < handHistory.Players.Count)
                {
                    maxPlayers = handHistory.Players.Count;
                }
            }
            handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(maxPlayers);
        }

        /// <summary>
        /// Picks the street from the seventh character of the header (index 6), so the header must
        /// be at least seven characters long. Four letters switch the street and return false, 'M'
        /// returns true to end action reading, and any other character throws HandActionException.
        /// </summary>
        private bool ReadStreetMarker(string line, ref Street street)
        {
            switch (line[6])
            {
                case 'L':
                    street = Street.Preflop;
                    return false;
                case 'O':
                    street = Street.Flop;
                    return false;
                case 'R':
                    street = Street.Turn;
                    return false;
                case 'V':
                    street = Street.River;
                    return false;
                case 'M':
                    return true;
                default:
                    throw new HandActionException(line, Resources.Lookup.vfhMRO3Vr2(12818) + line);
            }
        }

        /// <summary>
        /// Returns the registry for the current tournament id or table name, creating it on first
        /// use. A stored registry is replaced by a fresh, empty one when its date is later than the
        /// current hand's, that is, when a hand arrives older than the one that created it. The
        /// date is set only at creation, so newer hands never move it forward.
        /// </summary>
        private PlayerNameRegistry GetPlayerNameRegistry()
        {
            string key = GetRegistryKey();
            if (!playerNameRegistries.TryGetValue(key, out PlayerNameRegistry registry))
            {
                registry = new PlayerNameRegistry();
                registry.SetCacheDate(currentHand.DateOfHandUtc);
                registry.SetPlayerNames(new Dictionary<int, string>());
                playerNameRegistries.Add(key, registry);
            }
            else if (registry.GetCacheDate() > currentHand.DateOfHandUtc)
            {
                registry = new PlayerNameRegistry();
                registry.SetCacheDate(currentHand.DateOfHandUtc);
                registry.SetPlayerNames(new Dictionary<int, string>());
                playerNameRegistries[key] = registry;
            }
            return registry;
        }

        /// <summary>
        /// Tournament hands share a registry by tournament id, so every table of one tournament
        /// shares seat names. Cash hands are keyed by the table name from ParseTableName, prefix
        /// included.
        /// </summary>
        private string GetRegistryKey()
        {
            if (currentHand.GameDescription.IsTournament)
            {
                return currentHand.GameDescription.Tournament.TournamentId;
            }
            return currentHand.TableName;
        }

        /// <summary>
        /// Upper-cases and trims the nick and compares it with ten looked-up texts, giving ranks 1
        /// to 3 and 5 to 11; any other nick ranks 0. AssignDealerSeat takes the highest rank as the
        /// dealer.
        /// </summary>
        private int GetPositionRank(string nick)
        {
            string position = nick.ToUpper().Trim();
            if (position == Resources.Lookup.vfhMRO3Vr2(27258))
            {
                return 1;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27284))
            {
                return 2;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27306))
            {
                return 3;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27316))
            {
                return 5;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27330))
            {
                return 6;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27344))
            {
                return 7;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27358))
            {
                return 8;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27372))
            {
                return 9;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27386))
            {
                return 10;
            }
            if (position == Resources.Lookup.vfhMRO3Vr2(27400))
            {
                return 11;
            }
            return 0;
        }

        /// <summary>
        /// Per-key name state: the hand date the registry was created for, the highest seat number
        /// added, and the seat-number-to-name map. GetPlayerNames returns the live dictionary, so
        /// callers change it in place.
        /// </summary>
        private class PlayerNameRegistry
        {
            private DateTime cacheDate;
            private int maxSeatNumber;
            private Dictionary<int, string> playerNames;

            public DateTime GetCacheDate()
            {
                return cacheDate;
            }

            public void SetCacheDate(DateTime value)
            {
                cacheDate = value;
            }

            public int GetMaxSeatNumber()
            {
                return maxSeatNumber;
            }

            public void SetMaxSeatNumber(int value)
            {
                maxSeatNumber = value;
            }

            public Dictionary<int, string> GetPlayerNames()
            {
                return playerNames;
            }

            public void SetPlayerNames(Dictionary<int, string> value)
            {
                playerNames = value;
            }
        }
    }
}
