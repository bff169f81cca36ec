/*
 * Turns Winning Poker Network hand-history text and JSON tournament summaries into HandHistory
 * objects by filling in the hooks of HandHistoryParserBase. SplitUpMultipleHands cuts raw text
 * into single hands and copies the last header chunk in front of the chunks that follow it. The
 * header line, found through HeaderPrefixes, feeds the date, format, game type, limit and hand id.
 * The table line feeds the table name, seat count and dealer seat. Two instance fields carry state
 * between hooks: SetHandText stores the hand text for ParseJsonHand, and ParsePokerFormat stores
 * the tournament-id offset that ParseTournamentDescriptor needs, so it must run first. Actions are
 * read in a fixed order: FindActionsStart, preflop posts, street actions, the optional showdown,
 * then missing winnings taken from the summary, and finally one winnings action per player.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Parsers.FastParser.Winning;
using HandHistories.Parser.Utils;
using HandHistories.Parser.Utils.FastParsing;
using HandHistories.Parser.Parsers.Base;
using LeakBuster.Common.Entities;
using LeakBuster.Common.Extensions;
using LeakBuster.Entities;

using Newtonsoft.Json;

namespace WinningPokerNetwork {
	/// <summary>
	/// Parser for Winning Poker Network Player Summaries
	/// </summary>
	internal class WinningPokerParser : HandHistoryParserBase
	{
		/// <summary>
		/// A line counts as a hand header when it starts with either looked-up prefix, compared
		/// case-insensitively. IsValidHand and GetHeaderLine both test lines this way.
		/// </summary>
		private static readonly string[] HeaderPrefixes = { Resources.Lookup.vfhMRO3Vr2(6272), Resources.Lookup.vfhMRO3Vr2(6298) };
		/// <summary>
		/// Holds -1 until ParsePokerFormat finds the tournament marker in a header. After that it
		/// is the index 12 characters past the marker's start, where ParseTournamentDescriptor
		/// begins reading the tournament id. Only ParsePokerFormat writes it, and the value stays
		/// on the instance between hands.
		/// </summary>
		private int _afterSummary = -1;
		/// <summary>
		/// Raw text of the hand being parsed, stored by SetHandText. ParseJsonHand reads the buy-in
		/// and rake from it.
		/// </summary>
		private string _handText;
		/// <summary>
		/// Maps a total tournament entry to its prize-pool and rake split, all in USD, so
		/// ParseBuyin can skip the 10% estimate for known totals. For example, 10.5 becomes 10 +
		/// 0.5 and 16.51 becomes 15 + 1.51. The keys 215 and 215.01 both give a 200 prize pool but
		/// different rake.
		/// </summary>
		private static readonly Dictionary<decimal, Buyin> _buyInsDictionary = new Dictionary<decimal, Buyin> { { .25m, Buyin.FromBuyinRake(.23m, .02m, Currency.USD, false, 0m) }, { .53m, Buyin.FromBuyinRake(.5m, .03m, Currency.USD, false, 0m) }, { 1.62m, Buyin.FromBuyinRake(1.5m, .12m, Currency.USD, false, 0m) }, { 2.1m, Buyin.FromBuyinRake(2m, .1m, Currency.USD, false, 0m) }, { 3.15m, Buyin.FromBuyinRake(3m, .15m, Currency.USD, false, 0m) }, { 4.2m, Buyin.FromBuyinRake(4m, .2m, Currency.USD, false, 0m) }, { 6.3m, Buyin.FromBuyinRake(6m, .3m, Currency.USD, false, 0m) }, { 6.61m, Buyin.FromBuyinRake(6m, .61m, Currency.USD, false, 0m) }, { 7.45m, Buyin.FromBuyinRake(7m, .45m, Currency.USD, false, 0m) }, { 10.5m, Buyin.FromBuyinRake(10m, .5m, Currency.USD, false, 0m) }, { 12.6m, Buyin.FromBuyinRake(12m, .6m, Currency.USD, false, 0m) }, { 13.7m, Buyin.FromBuyinRake(13m, .7m, Currency.USD, false, 0m) }, { 16.51m, Buyin.FromBuyinRake(15m, 1.51m, Currency.USD, false, 0m) }, { 21m, Buyin.FromBuyinRake(20m, 1m, Currency.USD, false, 0m) }, { 26.25m, Buyin.FromBuyinRake(25m, 1.25m, Currency.USD, false, 0m) }, { 31.5m, Buyin.FromBuyinRake(30m, 1.5m, Currency.USD, false, 0m) }, { 42m, Buyin.FromBuyinRake(40m, 2m, Currency.USD, false, 0m) }, { 55.01m, Buyin.FromBuyinRake(50m, 5.01m, Currency.USD, false, 0m) }, { 104.5m, Buyin.FromBuyinRake(100m, 4.5m, Currency.USD, false, 0m) }, { 157.5m, Buyin.FromBuyinRake(150m, 7.5m, Currency.USD, false, 0m) }, { 215m, Buyin.FromBuyinRake(200m, 15m, Currency.USD, false, 0m) }, { 215.01m, Buyin.FromBuyinRake(200m, 15.01m, Currency.USD, false, 0m) }, { 530m, Buyin.FromBuyinRake(500m, 30m, Currency.USD, false, 0m) }, { 630.01m, Buyin.FromBuyinRake(600m, 30.01m, Currency.USD, false, 0m) }, { 1050m, Buyin.FromBuyinRake(1000m, 50m, Currency.USD, false, 0m) }, { 2650m, Buyin.FromBuyinRake(2500m, 150m, Currency.USD, false, 0m) } };
		public override EnumPokerSites SiteName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EnumPokerSites.WinningPokerNetwork;
			}
		}
		/// <summary>
		/// These capability flags, and the three that follow, return true with no condition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool SupportsTournaments()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool SupportsCashGames()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool SupportsMultiHand()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool SupportsHandSplitting()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
		{
			// Null, empty or whitespace-only input gives an empty sequence, not null.
			if (string.IsNullOrWhiteSpace(rawHandHistories))
			{
				return new string[0];
			}
			// Every occurrence of one looked-up substring is removed before splitting, so it can
			// never appear inside a chunk.
			rawHandHistories = rawHandHistories.Replace(Resources.Lookup.vfhMRO3Vr2(3256), string.Empty);
			// Splits on a looked-up separator with ordinal comparison. It drops chunks that are
			// blank, chunks equal to one marker, and chunks starting with another marker, so only
			// candidate hands and headers reach the loop.
			string[] handLines = (from s in TextUtilities.HandTextSplitter.LazyStringSplit(rawHandHistories, Resources.Lookup.vfhMRO3Vr2(3262), StringComparison.Ordinal)
				where !string.IsNullOrWhiteSpace(s) && !s.Equals(Resources.Lookup.vfhMRO3Vr2(16304)) && !s.StartsWith(Resources.Lookup.vfhMRO3Vr2(47054))
				select s).ToArray();
			List<string> hands = new List<string>();
			// Holds the most recent header chunk. Every later non-header chunk is prefixed with it
			// until another header replaces it or it is cleared.
			string header = string.Empty;
			for (int i = 0; i < handLines.Length; i++)
			{
				// A header chunk is usually only remembered and not emitted. Any chunk that is not
				// a header goes to the else branch.
				if (handLines[i].StartsWith(Resources.Lookup.vfhMRO3Vr2(3270), StringComparison.OrdinalIgnoreCase))
				{
					header = handLines[i].Trim();
					if (header.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3310)))
					{
						// A header chunk that already contains the section marker is a complete
						// hand. A newline goes before each occurrence of the marker, the chunk is
						// emitted, and the header is cleared so later chunks are not given it.
						handLines[i] = handLines[i].Replace(Resources.Lookup.vfhMRO3Vr2(3310), Environment.NewLine + Resources.Lookup.vfhMRO3Vr2(3310));
						hands.Add(handLines[i]);
						header = string.Empty;
					}
				}
				else
				{
					// With a pending header, the chunk becomes header, a blank line, then the
					// chunk. If the chunk does not start with the section marker, the marker is
					// added on its own line. For header H and chunk C this gives "H", "", the
					// marker, then "C".
					if (!string.IsNullOrEmpty(header))
					{
						if (handLines[i].StartsWith(Resources.Lookup.vfhMRO3Vr2(3310), StringComparison.OrdinalIgnoreCase))
						{
							handLines[i] = header + Environment.NewLine + Environment.NewLine + handLines[i];
						}
						else
						{
							handLines[i] = header + Environment.NewLine + Environment.NewLine + Resources.Lookup.vfhMRO3Vr2(3310) + Environment.NewLine + handLines[i];
						}
					}
					// Chunks that arrive before any header are emitted unchanged.
					hands.Add(handLines[i]);
				}
			}
			return hands;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool IsTournamentSummary(string[] handLines)
		{
			// Only the first line decides whether the input is a JSON summary. A null or empty
			// array is never one.
			return handLines != null && handLines.Length != 0 && ParserUtils.IsWpnSummaryHand(handLines[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override HandHistory ParseJsonHand(string[] handLines, HandHistory handHistory)
		{
			// The whole JSON document is expected to sit on the first line.
			string rawHand = handLines[0];
			try
			{
				WpnSummary summary = JsonConvert.DeserializeObject<WpnSummary>(rawHand);
				TournamentDescriptor tournamentDescriptor = new TournamentDescriptor { Summary = rawHand };
				// The TournamentIdException thrown here is caught by the catch at the end of this
				// method and reaches the caller as an InvalidHandException.
				if (string.IsNullOrEmpty(summary.tournament_number))
				{
					throw new TournamentIdException(rawHand, Resources.Lookup.vfhMRO3Vr2(3342));
				}
				// Takes the text after a looked-up marker up to the end of the number. If that
				// gives nothing, for example because the marker is missing, the full
				// tournament_number is used as the id.
				string tournamentId = summary.tournament_number.TakeBetween(Resources.Lookup.vfhMRO3Vr2(3384), "", false, false, StringComparison.Ordinal, false, false);
				if (string.IsNullOrEmpty(tournamentId))
				{
					tournamentId = summary.tournament_number;
				}
				tournamentDescriptor.TournamentId = tournamentId;
				tournamentDescriptor.TotalPlayers = summary.player_count;
				tournamentDescriptor.StartDate = summary.start_date_utc;
				tournamentDescriptor.Speed = TournamentSpeed.Regular;
				tournamentDescriptor.TotalPrize = summary.prize_pool;
				WpnTournamentPlayer[] finishes = summary.tournament_finishes_and_winnings;
				// Each finish becomes a TournamentPlayer with name, position and prize.
				// TournamentPlayers stays null when the summary has no finishes array.
				tournamentDescriptor.TournamentPlayers = ((finishes != null) ? (from x in finishes
				select new TournamentPlayer
				{
					PlayerName = x.player_name,
					FinishPosition = x.finish_position,
					Prize = x.prize
				}).ToArray<TournamentPlayer>() : null);
				// The buy-in is only set when SetHandText stored text earlier. Otherwise the
				// descriptor has no BuyIn.
				if (!string.IsNullOrEmpty(_handText))
				{
					string buyinText = string.Empty;
					string rakeText = string.Empty;
					// The buy-in is the word between the last space before the separator and the
					// separator. For a separator at index 20 with a space at 17, that is
					// characters 18–19. The rake starts 3 characters after the separator start and
					// runs to the last '.' in the whole text, or to the end when there is no '.'.
					int separatorIndex = _handText.IndexOf(Resources.Lookup.vfhMRO3Vr2(3390));
					if (separatorIndex > 0)
					{
						int spaceIndex = _handText.LastIndexOf(' ', separatorIndex - 1);
						if (spaceIndex > 0)
						{
							buyinText = _handText.Substring(spaceIndex + 1, separatorIndex - spaceIndex - 1);
						}
						int dotIndex = _handText.LastIndexOf('.');
						if (dotIndex > 0)
						{
							rakeText = _handText.Substring(separatorIndex + 3, dotIndex - separatorIndex - 3);
						}
						else
						{
							rakeText = _handText.Substring(separatorIndex + 3);
						}
					}
					decimal buyin;
					ParserUtils.TryParseMoney(buyinText, out buyin);
					decimal rake;
					ParserUtils.TryParseMoney(rakeText, out rake);
					tournamentDescriptor.BuyIn = Buyin.FromBuyinRake(buyin, rake, Currency.USD, false, 0m);
				}
				// Only the tournament descriptor carries data. The game type is Unknown, there is
				// no limit, the table-type list is empty and every seat type is allowed.
				handHistory.GameDescription = new GameDescriptor(this.SiteName, GameType.Unknown, null, TableType.FromTableTypeDescriptions(new TableTypeDescription[0]), SeatType.AllSeatType(), tournamentDescriptor);
				return handHistory;
			}
			catch
			{
				// Any failure above, including a JSON error or the missing-id exception, is
				// reported as an InvalidHandException with the raw text added to the message.
				throw new InvalidHandException(rawHand, Resources.Lookup.vfhMRO3Vr2(3400) + rawHand);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsValidHand(string[] handLines)
		{
			if (handLines.Length != 0)
			{
				// The hand is valid only when exactly one line is a header. No header or two
				// merged hands both give false, and so does an empty array.
				return handLines.Count((string x) => HeaderPrefixes.Any((string prefix) => x.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))) == 1;
			}
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsValidOrCanceledHand(string[] handLines, out bool isCancelled)
		{
			// Cancelled hands are never detected, so isCancelled is always false.
			isCancelled = false;
			return this.IsValidHand(handLines);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override HandHistory SetHandText(string handText)
		{
			// Stored before the base call so ParseJsonHand, which runs later for summaries, can
			// read the same text.
			this._handText = handText;
			return base.SetHandText(handText);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override DateTime ParseDateUtc(string[] handLines)
		{
			// GetHeaderLine uses Enumerable.First, so a hand with no header line throws
			// InvalidOperationException here.
			string headerLine = this.GetHeaderLine(handLines);
			// A new Regex is built from the looked-up pattern on each call. A header without a
			// match throws ParseHandDateException.
			Regex dateRegex = new Regex(Resources.Lookup.vfhMRO3Vr2(3466));
			Match match = dateRegex.Match(headerLine);
			if (!match.Success)
			{
				throw new ParseHandDateException(Resources.Lookup.vfhMRO3Vr2(3660), headerLine);
			}
			string dateText = match.Value;
			// Year, month, day and hour are read at fixed offsets 0, 5, 8 and 11 of the matched
			// text. The minutes come one character after the first ':' at or after index 12, and
			// the seconds 3 characters later. This works whether the hour has one digit or two.
			int year = NumberParsing.ParseInt(dateText, 0);
			int month = NumberParsing.ParseInt(dateText, 5);
			int day = NumberParsing.ParseInt(dateText, 8);
			int hours = NumberParsing.ParseInt(dateText, 11);
			int start = dateText.IndexOf(':', 12) + 1;
			int minutes = NumberParsing.ParseInt(dateText, start);
			int secs = NumberParsing.ParseInt(dateText, start + 3);
			// The parsed fields are marked as UTC as they stand, with no time-zone conversion.
			return new DateTime(year, month, day, hours, minutes, secs, DateTimeKind.Utc);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override PokerFormat ParsePokerFormat(string[] handLines)
		{
			string headerLine = this.GetHeaderLine(handLines);
			// The marker must appear after index 0. A header that starts with it is treated as a
			// cash game.
			int markerIndex = headerLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(3720), StringComparison.OrdinalIgnoreCase);
			if (markerIndex > 0)
			{
				// Example: a marker found at index 30 makes the tournament id start at index 42.
				// ParseLimit calls this method again, which sets the same value.
				this._afterSummary = markerIndex + 12;
				return PokerFormat.Tournament;
			}
			return PokerFormat.CashGame;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override GameType ParseGameType(string[] handLines)
		{
			string headerLine = this.GetHeaderLine(handLines);
			// Pot-limit is checked first, so a header matching both limit markers counts as
			// pot-limit. A header with neither marker is fixed-limit.
			bool isPotLimit = headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3748));
			bool isNoLimit = !isPotLimit && headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3770));
			bool isHoldem = headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3790));
			// The hold'em marker wins over both Omaha checks, and the hi-lo marker wins over plain
			// Omaha. A header with none of the three throws UnrecognizedGameTypeException.
			bool isOmahaHiLo = !isHoldem && headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3806));
			bool isOmaha = !isOmahaHiLo && headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(1128));
			if (isOmahaHiLo)
			{
				if (isPotLimit)
				{
					return GameType.PotLimitOmahaHiLo;
				}
				if (isNoLimit)
				{
					return GameType.NoLimitOmahaHiLo;
				}
				return GameType.FixedLimitOmahaHiLo;
			}
			else
			{
				if (isOmaha)
				{
					if (isPotLimit)
					{
						return GameType.PotLimitOmaha;
					}
					if (isNoLimit)
					{
						return GameType.NoLimitOmaha;
					}
					return GameType.FixedLimitOmaha;
				}
				else
				{
					if (isHoldem)
					{
						if (isPotLimit)
						{
							return GameType.PotLimitHoldem;
						}
						if (isNoLimit)
						{
							return GameType.NoLimitHoldem;
						}
						return GameType.FixedLimitHoldem;
					}
					else
					{
						throw new UnrecognizedGameTypeException(headerLine, Resources.Lookup.vfhMRO3Vr2(3828));
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Limit ParseLimit(string[] handLines)
		{
			string headerLine = this.GetHeaderLine(handLines);
			// The stakes are found by going back from the last '-' to the last '/' before it, then
			// widening to the spaces on each side of that '/'. A header missing any of these
			// throws LimitException.
			int dashIndex = headerLine.LastIndexOf('-');
			if (dashIndex < 0)
			{
				throw new LimitException(headerLine, Resources.Lookup.vfhMRO3Vr2(3876));
			}
			int slashIndex = headerLine.LastIndexOf('/', dashIndex);
			if (slashIndex < 0)
			{
				throw new LimitException(headerLine, Resources.Lookup.vfhMRO3Vr2(3876));
			}
			int stakesStart = headerLine.LastIndexOf(' ', slashIndex) + 1;
			int stakesEnd = headerLine.IndexOf(' ', slashIndex) - 1;
			// stakesStart is 0 when no space precedes the '/', so a token at the very start of the line
			// is also rejected.
			if (stakesStart < 1 || stakesEnd < 0)
			{
				throw new LimitException(headerLine, Resources.Lookup.vfhMRO3Vr2(3876));
			}
			// Surrounding spaces, dashes and parentheses are trimmed from the token. For example,
			// "(0.25/0.50)" becomes "0.25/0.50", which splits at '/' into a 0.25 small blind and a
			// 0.50 big blind.
			string stakesText = headerLine.Substring(stakesStart, stakesEnd - stakesStart + 1).Trim(new char[]
			{
				' ',
				'-',
				')',
				'('
			});
			slashIndex = stakesText.IndexOf('/');
			string smallBlindText = stakesText.Substring(0, slashIndex);
			string bigBlindText = stakesText.Substring(slashIndex + 1);
			Currency currency;
			// Both blinds write the same out variable, so the currency read from the big blind is
			// the one kept.
			decimal smallBlind = ParserUtils.ParseMoney(smallBlindText, out currency);
			decimal bigBlind = ParserUtils.ParseMoney(bigBlindText, out currency);
			// In a tournament the blinds are chips, whatever currency was parsed.
			if (this.ParsePokerFormat(handLines) == PokerFormat.Tournament)
			{
				return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, Currency.Chips, false, 0m);
			}
			return Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, currency, false, 0m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override TableType ParseTableType(string[] handLines)
		{
			// Only the first four lines are searched for the fast-fold marker. A match returns
			// FastFold at once.
			for (int i = 0; i < handLines.Length && i < 4; i++)
			{
				if (handLines[i].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3922)))
				{
					return TableType.FromTableTypeDescriptions(new TableTypeDescription[]
					{
						TableTypeDescription.FastFold
					});
				}
			}
			// Searches upward from the last line and stops at the first line starting with the
			// stop marker. A bomb-pot marker found in that tail gives Regular plus BombPot.
			// Otherwise the table is Regular.
			for (int j = handLines.Length - 1; j >= 0; j--)
			{
				if (handLines[j].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3948)))
				{
					return TableType.FromTableTypeDescriptions(new TableTypeDescription[]
					{
						TableTypeDescription.Regular,
						TableTypeDescription.BombPot
					});
				}
				if (handLines[j].StartsWithIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3966)))
				{
					break;
				}
			}
			return TableType.FromTableTypeDescriptions(new TableTypeDescription[]
			{
				TableTypeDescription.Regular
			});
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override SeatType ParseSeatType(string[] handLines)
		{
			string tableLine = this.GetTableLine(handLines);
			int seats = 0;
			// The seat count is the single digit just before the last seat marker. A table line
			// without that marker throws SeatTypeException.
			int seatMarkerIndex = tableLine.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(3976), StringComparison.OrdinalIgnoreCase);
			if (seatMarkerIndex < 0)
			{
				throw new SeatTypeException(tableLine, Resources.Lookup.vfhMRO3Vr2(3988));
			}
			seats = NumberParsing.ParseDigit(tableLine[seatMarkerIndex - 1], 1);
			// One character cannot show ten, so a result of 0 or 1 becomes 10. For example, '6'
			// gives six seats and '0' gives ten.
			if (seats <= 1)
			{
				seats = 10;
			}
			return SeatType.FromMaxPlayers(seats, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override TournamentDescriptor ParseTournamentDescriptor(string[] handLines)
		{
			string headerLine = GetHeaderLine(handLines);
			// Requires _afterSummary from ParsePokerFormat. The id runs from that offset to the
			// next terminator marker, so the -1 default makes IndexOf throw.
			int idEnd = headerLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(4042), _afterSummary, StringComparison.OrdinalIgnoreCase);
			string tournamentId = headerLine.Substring(_afterSummary, idEnd - _afterSummary);
			// The name line is the first line starting with the name marker. The name is
			// everything after its first seven characters.
			string nameLine = handLines.FirstOrDefault((string el) => el.StartsWith(Resources.Lookup.vfhMRO3Vr2(4184), StringComparison.OrdinalIgnoreCase));
			string tournamentName = string.Empty;
			if (nameLine != null)
			{
				tournamentName = nameLine.Substring(7, nameLine.Length - 7);
			}
			else
			{
				// With no name line, the name is one of two looked-up prefixes followed by the id.
				// The prefix depends on whether the header contains a further marker.
				tournamentName = (headerLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(4050)) ? (Resources.Lookup.vfhMRO3Vr2(4086) + tournamentId) : (Resources.Lookup.vfhMRO3Vr2(4064) + tournamentId));
			}
			// Names containing this marker use the 6% split of ParseSummaryBuyin, and their prize
			// is twice the total entry. For example, a 10.60 entry gives 10.00 + 0.60 and a prize
			// of 21.20. Other names use ParseBuyin and get no prize.
			bool useSummaryBuyin = tournamentName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(3120));
			Buyin buyIn = useSummaryBuyin ? ParseSummaryBuyin(handLines, tournamentName) : ParseBuyin(handLines);
			decimal prize = useSummaryBuyin ? (2m * (buyIn.PrizePoolValue + buyIn.Rake)) : 0m;
			return new TournamentDescriptor
			{
				TournamentId = tournamentId,
				Speed = TournamentSpeed.Regular,
				TournamentName = tournamentName,
				BuyIn = buyIn,
				TotalPrize = prize
			};
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Buyin ParseSummaryBuyin(string[] handLines, string tournamentName)
		{
			// The first line containing the buy-in marker anywhere is used. Without one, the total
			// is parsed from the tournament name up to its first space.
			string buyinLine = handLines.FirstOrDefault((string el) => el.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(47062)));
			decimal total = 0m;
			if (buyinLine == null)
			{
				int firstSpace = tournamentName.IndexOf(' ');
				ParserUtils.TryParseMoney(tournamentName.Substring(0, firstSpace), out total);
			}
			else
			{
				int markerIndex = buyinLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(4108), StringComparison.OrdinalIgnoreCase);
				if (markerIndex > 0)
				{
					// The total starts 17 characters past the start of the second marker. If the
					// marker is missing or at index 0, the total stays 0.
					ParserUtils.TryParseMoney(buyinLine.Substring(markerIndex + 17), out total);
				}
			}
			// Takes out a 6% rake, rounded to cents so prize pool plus rake always equals the
			// total. For example, 10.60 gives 10.00 + 0.60, and 5.00 gives 4.72 + 0.28.
			decimal prizePool = Math.Round(total / 1.06m, 2);
			decimal rake = total - prizePool;
			return Buyin.FromBuyinRake(prizePool, rake, Currency.USD, false, 0m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Buyin ParseBuyin(string[] handLines)
		{
			string nameLine = handLines.FirstOrDefault((string el) => el.StartsWith(Resources.Lookup.vfhMRO3Vr2(4184), StringComparison.OrdinalIgnoreCase));
			if (nameLine == null)
			{
				// A hand without a name line gets the catch-all buy-in, not a zero one.
				return Buyin.AllBuyin();
			}
			string totalText;
			string tournamentName = string.Empty;
			// In this branch tournamentName stays empty, so GetCachedBuyin returns null and the 10% split
			// below always applies.
			if (nameLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(4146)))
			{
				int lastSpace = nameLine.LastIndexOf(' ');
				if (lastSpace < 0)
				{
					return Buyin.AllBuyin();
				}
				// The total is the last space-separated word of the line, with trailing
				// apostrophes removed. A line with no space or an empty word gives the catch-all
				// buy-in.
				totalText = nameLine.Substring(lastSpace + 1).TrimEnd(new char[]
				{
					'\''
				});
				if (string.IsNullOrEmpty(totalText))
				{
					return Buyin.AllBuyin();
				}
			}
			else
			{
				if (nameLine.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(4164)))
				{
					// A name line with this marker gets a zero buy-in, and no amount is read.
					return Buyin.FromBuyinRake(0m, 0m, Currency.USD, false, 0m);
				}
				// The total is the text between the name marker and the terminator marker. The
				// tournament name after the first seven characters goes to GetCachedBuyin for its
				// own amount.
				totalText = nameLine.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4184), Resources.Lookup.vfhMRO3Vr2(4042), false, false, StringComparison.Ordinal, false, false).Trim();
				tournamentName = nameLine.Substring(7).Trim();
			}
			decimal total;
			Currency currency;
			// A total that fails to parse or equals zero gives a zero USD buy-in. The parsed
			// currency defaults to USD.
			if (!ParserUtils.TryParseMoney(totalText, out total, out currency, Currency.USD, null) || total == 0m)
			{
				return Buyin.FromBuyinRake(0m, 0m, Currency.USD, false, 0m);
			}
			Buyin cachedBuyin = this.GetCachedBuyin(tournamentName, total, currency);
			if (cachedBuyin != null)
			{
				return cachedBuyin;
			}
			// Used when no cached or name-based split applies: a 10% rake, rounded to cents. For
			// example, 11 gives 10.00 + 1.00, and 5 gives 4.55 + 0.45. The result is always in
			// USD.
			decimal prizePool = Math.Round(total / 1.1m, 2);
			decimal rake = total - prizePool;
			return Buyin.FromBuyinRake(prizePool, rake, Currency.USD, false, 0m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string ParseHandId(string[] handLines)
		{
			string headerLine = this.GetHeaderLine(handLines);
			// idStart is one past where the marker starts. A missing marker makes it 0, so the id
			// starts at the beginning of the line.
			int idStart = headerLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(3384)) + 1;
			// The id ends at the next terminator marker after idStart.
			int idEnd = headerLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(4042), idStart);
			return headerLine.Substring(idStart, idEnd - idStart);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string ParseTableName(string[] handLines)
		{
			string tableLine = this.GetTableLine(handLines);
			string result;
			try
			{
				// With fewer than two apostrophes, the name is everything before the last space
				// that comes before the seat marker, or empty when there is no such space.
				// Otherwise the name runs from index 7 to the last apostrophe.
				if (tableLine.Count((char ch) => ch == '\'') < 2)
				{
					int seatMarkerIndex = tableLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(3976));
					int nameEnd = tableLine.LastIndexOf(' ', seatMarkerIndex);
					if (nameEnd < 0)
					{
						result = string.Empty;
					}
					else
					{
						result = tableLine.Substring(0, nameEnd);
					}
				}
				else
				{
					int lastApostrophe = tableLine.LastIndexOf('\'');
					result = tableLine.Substring(7, lastApostrophe - 7);
				}
			}
			catch
			{
				// Any index or length error from the Substring or search calls above is reported
				// as a TableNameException on the table line.
				throw new TableNameException(tableLine, Resources.Lookup.vfhMRO3Vr2(4202));
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override int ParseDealerPosition(string[] handLines)
		{
			string tableLine = this.GetTableLine(handLines);
			// The dealer seat is the number right after the last '#' on the table line. With no
			// '#', the exception reports the second hand line.
			int positionStart = tableLine.LastIndexOf('#') + 1;
			if (positionStart < 1)
			{
				throw new DealerPositionException(handLines[1], Resources.Lookup.vfhMRO3Vr2(4242));
			}
			return NumberParsing.ParseInt(tableLine, positionStart);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BoardCards ParseCommunityCards(string[] handLines)
		{
			BoardCards boardCards = BoardCards.ForPreflop();
			bool seenHeader = false;
			// Searches upward from the second-to-last line. Lines starting with '*' are section
			// headers. Before the first header is seen, a line with 'B' at index 0 and 'a' at
			// index 2 gives the board. The header reached after that returns it, because Street is
			// no longer Preflop.
			for (int i = handLines.Length - 2; i >= 0; i--)
			{
				string line = handLines[i].TrimEnd(new char[0]);
				if (line[0] == '*')
				{
					// A later header with 'H' at index 4 ends the search. If no board has been
					// found by then, the board stays preflop.
					if (boardCards.Street != Street.Preflop || (seenHeader && line.Length > 5 && line[4] == 'H'))
					{
						return boardCards;
					}
					// When no board line was found, the first header above the lowest one whose
					// text ends in ']' gives the board. The cards are taken between the bracket
					// markers, with the markers removed.
					if (seenHeader && line[line.Length - 1] == ']')
					{
						string boardText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4312), Resources.Lookup.vfhMRO3Vr2(4318), false, true, StringComparison.Ordinal, false, false).Replace(Resources.Lookup.vfhMRO3Vr2(4312), "").Replace(Resources.Lookup.vfhMRO3Vr2(4318), "");
						if (!string.IsNullOrEmpty(boardText))
						{
							try
							{
								boardCards = BoardCards.FromCards(boardText);
								return boardCards;
							}
							catch
							{
								throw new CardException(line, Resources.Lookup.vfhMRO3Vr2(4324) + line);
							}
						}
					}
					seenHeader = true;
				}
				else
				{
					if (!seenHeader && line.Length > 2 && line[0] == 'B' && line[2] == 'a')
					{
						// The cards run from just after the first opening marker to the last
						// character, which is left out. Bad cards raise CardException with the
						// line added to the message.
						int cardsStart = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(4312), StringComparison.Ordinal) + 1;
						int cardsEnd = line.Length - 1;
						try
						{
							boardCards = BoardCards.FromCards(line.Substring(cardsStart, cardsEnd - cardsStart));
						}
						catch
						{
							throw new CardException(line, Resources.Lookup.vfhMRO3Vr2(4324) + line);
						}
					}
				}
			}
			return boardCards;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BoardCards[] ParseAdditionalBoards(string[] handLines, BoardCards board)
		{
			// Searches upward from the second-to-last line, ending at the first '*' header. A
			// board line found before that counts as a second board only when it differs from the
			// main board passed in.
			for (int i = handLines.Length - 2; i >= 0; i--)
			{
				string line = handLines[i];
				if (line[0] == '*')
				{
					return null;
				}
				if (line.Length > 2 && line[0] == 'B' && line[2] == 'a')
				{
					int cardsStart = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(4312), StringComparison.Ordinal) + 1;
					int cardsEnd = line.Length - 1;
					BoardCards boardCards = BoardCards.FromCards(line.Substring(cardsStart, cardsEnd - cardsStart));
					if (boardCards.Equals(board))
					{
						return null;
					}
					return new BoardCards[]
					{
						boardCards
					};
				}
			}
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override PlayerList ParsePlayers(string[] handLines)
		{
			string line = string.Empty;
			PlayerList playerList = new PlayerList();
			try
			{
				// First pass: seat lines from index 2 up to the first line with the stop prefix. A
				// line counts when it starts with the seat prefix and contains the seat-end
				// marker. Name, seat number and stack are each cut out between their own pair of
				// markers.
				for (int i = 2; i < handLines.Length; i++)
				{
					line = handLines[i];
					if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(4386)))
					{
						break;
					}
					if (line.StartsWithIgnoreCase(Resources.Lookup.vfhMRO3Vr2(4398)) && line.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(4412)))
					{
						string playerName = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4418), Resources.Lookup.vfhMRO3Vr2(1968), false, true, StringComparison.Ordinal, false, true);
						if (!string.IsNullOrEmpty(playerName))
						{
							string seatText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(2550), Resources.Lookup.vfhMRO3Vr2(4412), false, false, StringComparison.Ordinal, false, false);
							string stackText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4426), Resources.Lookup.vfhMRO3Vr2(4432), true, true, StringComparison.Ordinal, false, false);
							int seat = int.Parse(seatText);
							decimal stack = ParserUtils.ParseMoney(stackText);
							// A name that appears twice throws PlayersException rather than adding
							// a second player.
							if (playerList.Contains(playerName))
							{
								throw new PlayersException(line, Resources.Lookup.vfhMRO3Vr2(4438) + playerName + Resources.Lookup.vfhMRO3Vr2(4458));
							}
							playerList.Add(new Player(playerName, stack, seat));
						}
					}
				}
				bool seenStopLine = false;
				// Second pass: searches upward from the last line to index 3 and stops at the
				// second line with the stop prefix, so only the tail of the hand is read for hole
				// cards. Hole cards are set on every match, so the highest matching line is
				// assigned last and wins.
				for (int j = handLines.Length - 1; j > 2; j--)
				{
					line = handLines[j];
					if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(4386)))
					{
						if (seenStopLine)
						{
							break;
						}
						seenStopLine = true;
					}
					string cards;
					string playerName;
					// Lines with ':' are summary lines. Their cards come after one of two markers,
					// and their name comes from ParseSummaryPlayerName. Other lines give the name
					// before the cards marker.
					if (line.IndexOf(':') >= 0)
					{
						cards = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4500), Resources.Lookup.vfhMRO3Vr2(4318), false, false, StringComparison.OrdinalIgnoreCase, false, false);
						if (string.IsNullOrEmpty(cards))
						{
							cards = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4520), Resources.Lookup.vfhMRO3Vr2(4318), false, false, StringComparison.OrdinalIgnoreCase, false, false);
							if (string.IsNullOrEmpty(cards))
							{
								continue;
							}
						}
						playerName = this.ParseSummaryPlayerName(line);
					}
					else
					{
						cards = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(4540), Resources.Lookup.vfhMRO3Vr2(4318), false, false, StringComparison.Ordinal, false, false);
						if (string.IsNullOrEmpty(cards))
						{
							continue;
						}
						playerName = line.Substring(0, line.IndexOf(Resources.Lookup.vfhMRO3Vr2(4540)));
					}
					if (!string.IsNullOrEmpty(playerName))
					{
						Player player = playerList.FirstOrDefault((Player x) => x.PlayerName == playerName);
						// Cards shown for a name with no seat line throw PlayersException. Cards
						// containing a looked-up marker are left unset.
						if (player == null)
						{
							throw new PlayersException(line, Resources.Lookup.vfhMRO3Vr2(4560) + playerName);
						}
						if (!cards.Contains(Resources.Lookup.vfhMRO3Vr2(3194)))
						{
							player.HoleCards = HoleCards.FromCards(cards, false);
						}
					}
				}
			}
			catch (PlayersException)
			{
				// PlayersException keeps its own message. Any other failure is wrapped with the
				// last line read, so the error points at the line that failed.
				throw;
			}
			catch
			{
				throw new PlayersException(line, Resources.Lookup.vfhMRO3Vr2(4608));
			}
			// A hand with no seated players is rejected, and the error reports its first line.
			if (playerList.Count == 0)
			{
				throw new PlayersException(handLines[0], Resources.Lookup.vfhMRO3Vr2(4658));
			}
			return playerList;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override List<HandAction> ParseHandActions(string[] handLines, GameType gameType = GameType.Unknown)
		{
			// The preflop and street parsers each return the next line index, so the order
			// matters. Showdown parsing runs only when a showdown header ended the street loop,
			// but missing winnings are always added.
			int lineIndex = this.FindActionsStart(handLines);
			List<HandAction> handActions = new List<HandAction>(handLines.Length - lineIndex);
			lineIndex = this.ParsePreflopActions(handLines, ref handActions, lineIndex);
			Street street;
			lineIndex = this.ParseStreetActions(handLines, ref handActions, lineIndex, out street);
			if (street == Street.Showdown)
			{
				this.ParseShowdown(handLines, ref handActions, lineIndex, gameType);
			}
			this.AddMissingWinnings(handLines, ref handActions, lineIndex, gameType);
			// A player with several winnings actions, such as main and side pots, is merged into
			// one action. For example, 3 and 2 become a single 5 that keeps the first action's
			// type and side-pot number.
			IGrouping<string, HandAction>[] splitWinnings = handActions.Where((HandAction handAction) => handAction.IsWinningsAction)
				.GroupBy((HandAction handAction) => handAction.PlayerName)
				.Where((IGrouping<string, HandAction> grouping) => grouping.Count<HandAction>() > 1)
				.ToArray<IGrouping<string, HandAction>>();
			for (int i = 0; i < splitWinnings.Length; i++)
			{
				IGrouping<string, HandAction> playerWinnings = splitWinnings[i];
				HandAction firstWinnings = playerWinnings.First<HandAction>();
				foreach (HandAction current in playerWinnings.Skip(1))
				{
					firstWinnings.Amount += current.Amount;
					handActions.Remove(current);
				}
			}
			return handActions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string ParseHeroName(string[] handLines, PlayerList players)
		{
			// The hero line is the first line starting with the hero prefix that appears at or
			// after a line with the opening prefix.
			bool pastOpeningLine = false;
			for (int i = 0; i < handLines.Length; i++)
			{
				string line = handLines[i];
				if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(4694), StringComparison.OrdinalIgnoreCase))
				{
					pastOpeningLine = true;
				}
				if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(4714), StringComparison.Ordinal) & pastOpeningLine)
				{
					int bracketIndex = line.LastIndexOf('[');
					// Substring(9, bracketIndex - 10) ends at bracketIndex - 2,
					// dropping the one character just before the last '['.
					string heroName = line.Substring(9, bracketIndex - 10);
					if (players != null && players[heroName] != null && players[heroName].HoleCards == null)
					{
						// The hole cards are the text between the last '[' and the final
						// character, with the bracket markers removed and one marker replaced by
						// another. They are set only when the hero is a known player with no cards
						// yet.
						string holeCardsText = line.Substring(bracketIndex + 1, line.Length - bracketIndex - 2).Replace(Resources.Lookup.vfhMRO3Vr2(4312), string.Empty).Replace(Resources.Lookup.vfhMRO3Vr2(4318), string.Empty).Replace(Resources.Lookup.vfhMRO3Vr2(3206), Resources.Lookup.vfhMRO3Vr2(2550));
						players[heroName].HoleCards = HoleCards.FromCards(holeCardsText, false);
					}
					// The name is returned even when it is not in the player list. If there is no
					// hero line, the method returns null.
					return heroName;
				}
			}
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindActionsStart(string[] handLines)
		{
			bool seenSeatLine = false;
			for (int i = 2; i < handLines.Length; i++)
			{
				string line = handLines[i];
				// A seat line starts with 'S', is longer than 7 characters and has ':' at index 6
				// or 7, so the text before the colon can be one or two characters longer. Actions
				// start at the first non-seat line after the seat block. With no seat block,
				// HandActionException is thrown.
				bool isSeatLine = line[0] == 'S' && line.Length > 7 && (line[6] == ':' || line[7] == ':');
				if (seenSeatLine && !isSeatLine)
				{
					return i;
				}
				if (!seenSeatLine & isSeatLine)
				{
					seenSeatLine = true;
				}
			}
			throw new HandActionException(string.Empty, Resources.Lookup.vfhMRO3Vr2(4820));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ParsePreflopActions(string[] handLines, ref List<HandAction> handActions, int startIndex)
		{
			bool hasSmallBlind = false;
			bool hasBigBlind = false;
			for (int i = startIndex; i < handLines.Length; i++)
			{
				string line = handLines[i];
				line = TrimLine(line);
				// The last character of the trimmed line decides its kind. Lines ending in
				// punctuation are skipped. A line ending in '*' is the next street header, so
				// preflop ends and the following index is returned.
				char lastChar = line[line.Length - 1];
				switch (lastChar)
				{
				case '+':
				case ',':
				case '-':
				case '.':
				case '/':
					continue;
				case '*':
					return i + 1;
				case ']':
					// A line ending in ']' is allowed only with the dealt-cards prefix. Any other
					// such line stops parsing with HandActionException.
					if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(4884), StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					throw new HandActionException(string.Join(Environment.NewLine, handLines), Resources.Lookup.vfhMRO3Vr2(4904) + line);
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
					break;
				default:
					// Lines ending in 'n' are parsed as posts only when neither of the two
					// characters before the 'n' is 'o'. Lines ending in a digit are always parsed,
					// and every other ending is skipped.
					if (lastChar != 'n' || line[line.Length - 2] == 'o' || line[line.Length - 3] == 'o')
					{
						continue;
					}
					break;
				}
				// The small- and big-blind flags are updated from each accepted post.
				// ParsePostingAction uses them to decide the type of a later blind-marker line.
				HandAction handAction = this.ParsePostingAction(line, hasSmallBlind, hasBigBlind);
				if (handAction != null)
				{
					if (handAction.HandActionType == HandActionType.SMALL_BLIND)
					{
						hasSmallBlind = true;
					}
					if (handAction.HandActionType == HandActionType.BIG_BLIND)
					{
						hasBigBlind = true;
					}
					handActions.Add(handAction);
				}
			}
			// Reaching the last line without a '*' header means preflop never ended, and the whole
			// hand goes into the exception.
			throw new HandActionException(string.Join(Environment.NewLine, handLines), Resources.Lookup.vfhMRO3Vr2(4942));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HandAction ParsePostingAction(string line, bool hasSmallBlind, bool hasBigBlind)
		{
			bool isAllIn = false;
			char lastChar = line[line.Length - 1];
			if (lastChar == 'n')
			{
				isAllIn = true;
				// An all-in line ends in 'n', and its last 14 characters are removed before the
				// marker search.
				line = line.Substring(0, line.Length - 14);
			}
			if (lastChar == 'd')
			{
				return null;
			}
			int markerIndex;
			int amountStart;
			HandActionType actionType;
			// Markers are tried in order: big blind, then small blind, then ante. Their amounts
			// start 21, 19 and 10 characters past each marker's start. A line with none of them is
			// not a post.
			if ((markerIndex = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(4996), StringComparison.OrdinalIgnoreCase)) > 0)
			{
				actionType = (hasSmallBlind ? HandActionType.ALLIN : HandActionType.BIG_BLIND);
				amountStart = markerIndex + 21;
			}
			else
			{
				if ((markerIndex = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(5042), StringComparison.OrdinalIgnoreCase)) > 0)
				{
					actionType = (hasBigBlind ? HandActionType.ALLIN : HandActionType.SMALL_BLIND);
					amountStart = markerIndex + 19;
				}
				else
				{
					if ((markerIndex = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(5084), StringComparison.OrdinalIgnoreCase)) > 0)
					{
						actionType = HandActionType.ANTE;
						amountStart = markerIndex + 10;
					}
					else
					{
						return null;
					}
				}
			}
			// The player name ends one character before the marker. The amount runs from the fixed
			// offset to the end of the line.
			string playerName = line.Substring(0, markerIndex - 1);
			decimal amount = ParserUtils.ParseMoney(line.Substring(amountStart, line.Length - amountStart));
			return new HandAction(playerName, actionType, amount, Street.Preflop, isAllIn, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ParseStreetActions(string[] handLines, ref List<HandAction> handActions, int startIndex, out Street street)
		{
			street = Street.Preflop;
			for (int i = startIndex; i < handLines.Length; i++)
			{
				string line = handLines[i];
				try
				{
					// Exceptions from single lines are swallowed, so a malformed action line is
					// skipped. Parsing returns the index after the line that ends the actions.
					// Running out of lines throws InvalidHandException.
					if (this.ParseActionLine(line, ref street, ref handActions))
					{
						return i + 1;
					}
				}
				catch
				{
				}
			}
			throw new InvalidHandException(string.Join(Environment.NewLine, handLines));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ParseActionLine(string line, ref Street street, ref List<HandAction> handActions)
		{
			line = TrimLine(line);
			// Lines with this prefix are never actions.
			if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(5108), StringComparison.Ordinal))
			{
				return false;
			}
			char lastChar = line[line.Length - 1];
			// A line over 29 characters with '(' at index 13 is recorded as an uncalled-bet
			// action. It sets the street to Showdown and ends street parsing.
			if (line.Length > 29 && line[13] == '(')
			{
				handActions.Add(this.ParseCashOutLine(line, street));
				street = Street.Showdown;
				return true;
			}
			switch (lastChar)
			{
			case 'n':
				// Lines ending in 'n' are skipped when they end with either of two looked-up
				// suffixes. Lines ending in "ut" or "st" are skipped too.
				if (line.EndsWith(Resources.Lookup.vfhMRO3Vr2(5130), StringComparison.Ordinal) || line.EndsWith(Resources.Lookup.vfhMRO3Vr2(5138), StringComparison.Ordinal))
				{
					return false;
				}
				break;
			case 't':
				if (line[line.Length - 2] == 'u' || line[line.Length - 2] == 's')
				{
					return false;
				}
				break;
			case '*':
			case ']':
				// A line ending in '*' or ']' is handled only when it starts with '*'.
				// ParseStreetHeader then moves the street forward or ends the loop.
				return line[0] == '*' && this.ParseStreetHeader(line, ref street);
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
			case 'p':
			case 's':
				break;
			default:
				return false;
			}
			// Lines whose second-to-last character is '#' are skipped before any action marker is
			// searched.
			if (line[line.Length - 2] == '#')
			{
				return false;
			}
			bool isAllIn = line[line.Length - 1] == 'n';
			if (isAllIn)
			{
				// The 14-character all-in suffix is removed so the amount parse sees only the
				// number.
				line = line.Remove(line.Length - 14);
			}
			int markerIndex;
			int amountStart = -1;
			decimal amount = 0m;
			HandActionType actionType;
			// Action markers are tried in a fixed order: fold, check, call, bet, raise, big blind,
			// small blind. The first one found at an index above 0 wins. Fold and check keep
			// amountStart at -1, so their amount is 0.
			if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5148))) > 0)
			{
				actionType = HandActionType.FOLD;
			}
			else if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5164))) > 0)
			{
				actionType = HandActionType.CHECK;
			}
			else if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5182))) > 0)
			{
				actionType = HandActionType.CALL;
				amountStart = markerIndex + 6;
			}
			else if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5200))) > 0)
			{
				actionType = HandActionType.BET;
				amountStart = markerIndex + 5;
			}
			else if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5216))) > 0)
			{
				actionType = HandActionType.RAISE;
				// For a raise, the amount is the last space-separated word, not a fixed offset
				// from the marker.
				amountStart = line.LastIndexOf(' ') + 1;
			}
			else if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5236))) > 0)
			{
				actionType = (handActions.Any((HandAction x) => x.HandActionType == HandActionType.SMALL_BLIND) ? HandActionType.ALLIN : HandActionType.BIG_BLIND);
				amountStart = markerIndex + 23;
			}
			else
			{
				if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5286))) <= 0)
				{
					return false;
				}
				actionType = (handActions.Any((HandAction x) => x.HandActionType == HandActionType.BIG_BLIND) ? HandActionType.ALLIN : HandActionType.SMALL_BLIND);
				amountStart = markerIndex + 21;
			}
			string playerName = line.Substring(0, markerIndex);
			if (amountStart > 0)
			{
				amount = ParserUtils.ParseMoney(line.Substring(amountStart, line.Length - amountStart));
			}
			HandAction action = new HandAction(playerName, actionType, amount, street, isAllIn, 0);
			handActions.Add(action);
			// Ordinary actions never end the loop, so false is returned after the action is added.
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HandAction ParseCashOutLine(string line, Street street)
		{
			// The amount runs from index 14 to the next ')'. The player name starts 14 characters
			// past that ')' and runs to the end of the line.
			int amountEnd = line.IndexOf(')', 14);
			decimal amount = ParserUtils.ParseMoney(line.Substring(14, amountEnd - 14));
			int nameStart = amountEnd + 14;
			string playerName = line.Substring(nameStart, line.Length - nameStart);
			return new HandAction(playerName, HandActionType.UNCALLED_BET, amount, street, false, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ParseStreetHeader(string line, ref Street street)
		{
			// The street letter is read at index 7. If that is 'S' it is read at index 13, and if
			// that is 'O' at index 14.
			char streetChar = line[7];
			if (streetChar == 'S')
			{
				streetChar = line[13];
			}
			if (streetChar == 'O')
			{
				streetChar = line[14];
			}
			switch (streetChar)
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
			// 'W' sets Showdown and ends the action loop. 'M' ends the loop but keeps the current
			// street. Any letter not listed throws.
			case 'W':
				street = Street.Showdown;
				return true;
			case 'M':
				return true;
			default:
				throw new HandActionException(line, Resources.Lookup.vfhMRO3Vr2(5332) + line);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseShowdown(string[] handLines, ref List<HandAction> handActions, int startIndex, GameType gameType)
		{
			// Reads showdown lines from startIndex to the end, or until a '*' header whose letter
			// at index 5 is 'U' and whose character at index 4 is not 'R'.
			for (int i = startIndex; i < handLines.Length; i++)
			{
				string line = handLines[i];
				line = TrimLine(line);
				char lastChar = line[line.Length - 1];
				switch (lastChar)
				{
				case ']':
					continue;
				case 't':
					if (line.EndsWith(Resources.Lookup.vfhMRO3Vr2(1698), StringComparison.Ordinal))
					{
						handActions.Add(this.ParseWinningsAction(line, Street.Showdown));
					}
					continue;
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
					// A digit-ending line containing the cash-out marker gives a CashOutAction. It
					// is still checked afterwards as a possible winnings line.
					if (line.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(5386)))
					{
						handActions.Add(this.ParseCashOutAction(line, handLines));
					}
					// A digit-ending line is treated as winnings when its second-to-last character
					// is '-', or when its last five characters are 'p', any character, 't', a
					// space and the digit.
					if ((line[line.Length - 1] == 't' && line[line.Length - 2] == 's') || (line[line.Length - 2] != '-' && (line[line.Length - 2] != ' ' || line[line.Length - 3] != 't' || line[line.Length - 5] != 'p')))
					{
						continue;
					}
					handActions.Add(this.ParseWinningsAction(line, Street.Showdown));
					continue;
				case '*':
				{
					// Other section headers are skipped when the character at index 5 is 'E', 'H'
					// or 'I'. Any unexpected letter throws ArgumentException.
					char streetChar = line[5];
					if (streetChar == 'E' || streetChar == 'H' || streetChar == 'I')
					{
						continue;
					}
					if (streetChar == 'U')
					{
						if (line[4] == 'R')
						{
							continue;
						}
						return;
					}
					throw new ArgumentException(Resources.Lookup.vfhMRO3Vr2(5410) + line);
				}
				case 'd':
					// Show and muck lines end with a looked-up suffix or with ')'. ParseShowAction
					// decides which one it is.
					if (line.EndsWith(Resources.Lookup.vfhMRO3Vr2(5446), StringComparison.Ordinal))
					{
						handActions.Add(this.ParseShowAction(line, gameType));
					}
					continue;
				case ')':
					handActions.Add(this.ParseShowAction(line, gameType));
					continue;
				default:
					continue;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HandAction ParseWinningsAction(string line, Street street)
		{
			int sidePot = 0;
			HandActionType handActionType = HandActionType.WINS;
			// A "-N" ending marks side pot N, read from the final digit, and the last 16
			// characters are removed. Two looked-up markers cut the line instead, and the second
			// one sets side pot 1. Otherwise the last 9 characters are removed.
			if (line[line.Length - 2] == '-')
			{
				handActionType = HandActionType.WINS_SIDE_POT;
				sidePot = int.Parse(line[line.Length - 1].ToString());
				line = line.Substring(0, line.Length - 16);
			}
			else
			{
				if (line.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(5458)))
				{
					line = line.TakeBetween(string.Empty, Resources.Lookup.vfhMRO3Vr2(5478), false, true, StringComparison.Ordinal, false, false);
				}
				else
				{
					if (line.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(5502)))
					{
						sidePot = 1;
						handActionType = HandActionType.WINS_SIDE_POT;
						line = line.TakeBetween(string.Empty, Resources.Lookup.vfhMRO3Vr2(5522), false, true, StringComparison.Ordinal, false, false);
					}
					else
					{
						line = line.Substring(0, line.Length - 9);
					}
				}
			}
			// The amount is the last word. The name ends 11 characters before the amount starts,
			// so an amountStart of 20 gives the name as characters 0–8.
			int amountStart = line.LastIndexOf(' ') + 1;
			decimal winnings = ParserUtils.ParseMoney(line.Substring(amountStart, line.Length - amountStart));
			return new WinningsAction(line.Substring(0, amountStart - 11), handActionType, winnings, sidePot, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HandAction ParseShowAction(string line, GameType gameType = GameType.Unknown)
		{
			int markerIndex;
			HandActionType actionType;
			// Two muck markers are tried before the show marker, and the last match in each case
			// is used. The name ends one character before the matched marker. A line with none of
			// them throws HandActionException.
			if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5546), StringComparison.OrdinalIgnoreCase)) > 0)
			{
				actionType = HandActionType.MUCKS;
			}
			else
			{
				if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5576), StringComparison.OrdinalIgnoreCase)) > 0)
				{
					actionType = HandActionType.MUCKS;
				}
				else
				{
					if ((markerIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(5600), StringComparison.OrdinalIgnoreCase)) > 0)
					{
						actionType = HandActionType.SHOW;
					}
					else
					{
						throw new HandActionException(line, Resources.Lookup.vfhMRO3Vr2(5614) + line + Resources.Lookup.vfhMRO3Vr2(5702));
					}
				}
			}
			return new HandAction(line.Substring(0, markerIndex - 1), actionType, Street.Showdown, false, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HandAction ParseCashOutAction(string line, string[] handLines)
		{
			// The name is the text before the cash-out marker. The fee is the text after the fee
			// marker, and its presence changes where the amount ends. An amount or fee that does
			// not parse throws HandActionException.
			string playerName = line.TakeBetween(string.Empty, Resources.Lookup.vfhMRO3Vr2(5708), false, false, StringComparison.OrdinalIgnoreCase, false, false);
			string feeText = line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(5734), string.Empty, false, false, StringComparison.OrdinalIgnoreCase, false, false);
			bool hasFee = !string.IsNullOrEmpty(feeText);
			string amountText = hasFee ? line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(5766), Resources.Lookup.vfhMRO3Vr2(5788), true, false, StringComparison.OrdinalIgnoreCase, false, false) : line.TakeBetween(Resources.Lookup.vfhMRO3Vr2(5766), string.Empty, false, false, StringComparison.OrdinalIgnoreCase, false, false);
			decimal amount;
			if (!ParserUtils.TryParseMoney(amountText, out amount))
			{
				throw new HandActionException(line, Resources.Lookup.vfhMRO3Vr2(5798) + amountText);
			}
			decimal fee = 0m;
			if (hasFee && !ParserUtils.TryParseMoney(feeText, out fee))
			{
				throw new HandActionException(line, Resources.Lookup.vfhMRO3Vr2(5872) + feeText);
			}
			decimal winnings = 0m;
			// Searches upward from the last line to the stop prefix for lines that contain the
			// player's name and the collected marker. The amount starts 9 characters past the
			// marker and runs to the next space. The highest matching line is read last and so
			// sets the winnings.
			for (int i = handLines.Length - 1; i > 0; i--)
			{
				string handLine = handLines[i];
				if (handLine.StartsWith(Resources.Lookup.vfhMRO3Vr2(3966)))
				{
					break;
				}
				int markerIndex;
				if (handLine.Contains(playerName))
				{
					markerIndex = handLine.IndexOf(Resources.Lookup.vfhMRO3Vr2(5940), StringComparison.OrdinalIgnoreCase);
				}
				else
				{
					markerIndex = -1;
				}
				if (markerIndex >= 0)
				{
					int amountEnd = handLine.IndexOf(' ', markerIndex + 9);
					string winningsText;
					if (amountEnd < 0)
					{
						winningsText = handLine.Substring(markerIndex + 9);
					}
					else
					{
						winningsText = handLine.Substring(markerIndex + 9, amountEnd - markerIndex - 9);
					}
					if (!ParserUtils.TryParseMoney(winningsText, out winnings))
					{
						throw new HandActionException(handLine, Resources.Lookup.vfhMRO3Vr2(5962) + winningsText);
					}
				}
			}
			return new CashOutAction(playerName, amount, fee, winnings, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddMissingWinnings(string[] handLines, ref List<HandAction> handActions, int startIndex, GameType gameType)
		{
			// Searches upward from the last line until a line with the stop prefix. Each line with
			// the collected marker after index 0 gives a winnings amount, read as in
			// ParseCashOutAction.
			for (int i = handLines.Length - 1; i > 0; i--)
			{
				string line = handLines[i];
				line = TrimLine(line);
				if (line.StartsWith(Resources.Lookup.vfhMRO3Vr2(6046)))
				{
					return;
				}
				int markerIndex = line.IndexOf(Resources.Lookup.vfhMRO3Vr2(5940), StringComparison.OrdinalIgnoreCase);
				if (markerIndex > 0)
				{
					int amountEnd = line.IndexOf(' ', markerIndex + 9);
					string winningsText;
					if (amountEnd < 0)
					{
						winningsText = line.Substring(markerIndex + 9);
					}
					else
					{
						winningsText = line.Substring(markerIndex + 9, amountEnd - markerIndex - 9);
					}
					decimal winnings;
					if (ParserUtils.TryParseMoney(winningsText, out winnings))
					{
						string playerName = this.ParseSummaryPlayerName(line);
						// Adds a plain WINS action only for a player who has no winnings or
						// cash-out action yet. Players whose showdown lines were already parsed
						// are not counted twice.
						if (!string.IsNullOrEmpty(playerName) && !handActions.Any((HandAction x) => (x.IsWinningsAction || x.IsCashOutAction) && x.PlayerName == playerName))
						{
							WinningsAction winningsAction = new WinningsAction(playerName, HandActionType.WINS, winnings, 0, 0);
							handActions.Add(winningsAction);
						}
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void PostProcessHand(string[] handLines, HandHistory handHistory)
		{
			// The base HandHistoryUtils routine finds uncalled bets from the completed action
			// list.
			HandHistoryUtils.CalculateUncalledBets(handHistory, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void PostProcessSummary(string[] handLines, HandHistorySummary summary, string fileName)
		{
			HandHistory handHistory = summary as HandHistory;
			// Only full HandHistory objects are changed. Other summaries pass through untouched.
			if (handHistory == null)
			{
				return;
			}
			this.AnonymizePlayers(handHistory);
			if (handHistory.GameDescription != null && handHistory.GameDescription.IsTournament && !string.IsNullOrEmpty(fileName))
			{
				TournamentDescriptor tournament = handHistory.GameDescription.Tournament;
				TournamentsTags? tournamentsTags;
				// A tournament whose file name contains the looked-up marker is tagged MTT.
				// Otherwise its current tag is written back unchanged.
				if (fileName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(6072)))
				{
					tournamentsTags = new TournamentsTags?(TournamentsTags.MTT);
				}
				else
				{
					tournamentsTags = handHistory.GameDescription.Tournament.TournamentsTags;
				}
				tournament.TournamentsTags = tournamentsTags;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AnonymizePlayers(HandHistory hand)
		{
			// Opponents are all players not sitting in the hero's seat, or every player when there
			// is no hero.
			Player[] opponents = (from x in hand.Players
			where hand.Hero == null || x.SeatNumber != hand.Hero.SeatNumber
			select x).ToArray<Player>();
			// Renaming happens only when every opponent's name starts with the looked-up prefix.
			// One opponent with any other name leaves all names as they are.
			if (opponents.Any((Player x) => !x.PlayerName.StartsWith(Resources.Lookup.vfhMRO3Vr2(47092))))
			{
				return;
			}
			// Each opponent's new name is the looked-up format applied to their seat number, and
			// the hero maps to itself. Two players with the same old name make ToDictionary throw
			// ArgumentException.
			Dictionary<string, string> nameMap = opponents
				.Select((Player x) => new { OldPlayerName = x.PlayerName, NewPlayerName = string.Format(Resources.Lookup.vfhMRO3Vr2(47110), x.SeatNumber) })
				.ToDictionary(x => x.OldPlayerName, x => x.NewPlayerName);
			if (hand.Hero != null)
			{
				nameMap.Add(hand.Hero.PlayerName, hand.Hero.PlayerName);
			}
			// Players and actions are renamed through the same map. An action by a name missing
			// from the map throws KeyNotFoundException.
			LeakBuster.Common.Linq.CollectionExtensions.ForEach<Player>(hand.Players, delegate(Player x)
			{
				x.PlayerName = nameMap[x.PlayerName];
			});
			hand.HandActions.ForEach(delegate(HandAction x)
			{
				x.PlayerName = nameMap[x.PlayerName];
			});
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetHeaderLine(string[] handLines)
		{
			// Returns the first header line, or throws InvalidOperationException when the hand has
			// none.
			return handLines.First((string el) => HeaderPrefixes.Any((string prefix) => el.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetTableLine(string[] handLines)
		{
			// The second line is used when it contains the table marker. Otherwise the first line
			// containing the marker is used, or null when there is none.
			if (!handLines[1].ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(6098)))
			{
				return handLines.FirstOrDefault((string el) => el.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(6098)));
			}
			return handLines[1];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ParseSummaryPlayerName(string line)
		{
			// The name starts two characters after the first ':'. It normally ends at the last
			// closing marker, for example ':' at 6 and the marker at 20 give characters 8–19.
			int start = line.IndexOf(':') + 2;
			int end;
			int withIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6128));
			int parenIndex = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(1968));
			end = parenIndex;
			// When that end is missing, comes before the start, or has the "with" marker before
			// it, a later end point is tried. The order is: the closing marker before the "with"
			// marker, the "with" marker itself, then two further markers. If none is found, the
			// method returns null.
			if (parenIndex < 0 || start >= end || (withIndex > 0 && withIndex < end))
			{
				bool useParen = false;
				if (withIndex > 0)
				{
					end = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(1968), withIndex);
					useParen = end >= 0 && start < end;
				}
				if (!useParen)
				{
					end = withIndex;
					if (end < 0)
					{
						end = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6150));
						if (end < 0)
						{
							end = line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6172));
							if (end < 0)
							{
								return null;
							}
						}
					}
				}
			}
			return line.Substring(start, end - start);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Buyin GetCachedBuyin(string currencySuffix, decimal total, Currency currency)
		{
			// This parameter receives the tournament name from ParseBuyin. An empty name or a zero
			// total gives null, so the caller falls back to the 10% split.
			if (string.IsNullOrEmpty(currencySuffix) || total == 0m)
			{
				return null;
			}
			Buyin buyIn;
			// Known totals come from the fixed table. For example, 26.25 gives 25 + 1.25, whatever
			// the name says.
			if (WinningPokerParser._buyInsDictionary.TryGetValue(total, out buyIn))
			{
				return buyIn;
			}
			decimal parsedBuyin;
			Currency parsedCurrency;
			// Otherwise the prize-pool part is parsed from the name between two markers. It must
			// be in the same currency as the total, and the rake is the difference. For example, a
			// 5.50 total with 5 in the name gives 0.50 rake, and a negative rake gives null.
			if (!ParserUtils.TryParseMoney(currencySuffix.TakeBetween(Resources.Lookup.vfhMRO3Vr2(6202), Resources.Lookup.vfhMRO3Vr2(2550), false, false, StringComparison.Ordinal, false, false).Trim(), out parsedBuyin, out parsedCurrency, Currency.USD, null) || parsedCurrency != currency)
			{
				return null;
			}
			decimal rake = total - parsedBuyin;
			if (rake < 0m)
			{
				return null;
			}
			return Buyin.FromBuyinRake(parsedBuyin, rake, Currency.USD, false, 0m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string TrimLine(string line)
		{
			// Removes one looked-up suffix and then a second one, each from its last occurrence.
			// The second check sees the text after the first removal, so a line ending in both
			// loses both.
			line = (line.EndsWith(Resources.Lookup.vfhMRO3Vr2(6210)) ? line.Remove(line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6210))) : line);
			line = (line.EndsWith(Resources.Lookup.vfhMRO3Vr2(6232)) ? line.Remove(line.LastIndexOf(Resources.Lookup.vfhMRO3Vr2(6232))) : line);
			return line;
		}
	}
}
