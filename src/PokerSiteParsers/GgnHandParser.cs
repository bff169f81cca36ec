/*
 * Parses hand-history text from the GGN site into the shared hand model by overriding steps of
 * HandHistoryParserBase, which drives the overall parse and calls these overrides. Header-line
 * overrides read the game type, limit, buy-in and hand id, while ParsePlayers and ParseHeroName
 * fill in hole cards from dealt, showdown and seat lines. ParseStreets feeds each action line to
 * TryParseActionLine. ParseShowdownActions turns summary lines into cash-out actions when it finds
 * any, and defers to the base parser otherwise. ParseTotals reads rake and total pot from the line
 * after the last summary header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Utils.FastParsing;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Log;
using LeakBuster.Entities;
using ParserCore;
using Resources;
namespace PokerSiteParsers {
	internal class GgnHandParser : HandHistoryParserBase {
		/// <summary>
		/// Holds a single marker. The same marker ends the tournament markers set in the
		/// constructor and is searched for in CanParse.
		/// </summary>
		private static readonly string[] Splitters = {
			Lookup.vfhMRO3Vr2( 13850)
		};

		public GgnHandParser(EnumPokerSites site = EnumPokerSites.GGN, bool strictBuyin = false)
			: base(site, strictBuyin) {
			SetTournamentMarkers(new string[] {
				Lookup.vfhMRO3Vr2( 3720)
			}, Lookup.vfhMRO3Vr2( 13850));
		}

		protected override string[] GetSplitMarkers() {
			return Splitters;
		}

		public static bool CanParse(string handText) {
			// IndexOf with a count of 50 throws if the text is shorter than that, so short text is
			// rejected first.
			if(handText.Length < 50) {
				return false;
			}
			var markerIndex = handText.IndexOf(Lookup.vfhMRO3Vr2(13850), 0, 50, StringComparison.OrdinalIgnoreCase);
			if(markerIndex == 0) {
				return true;
			}
			// A marker found after position 0 counts only if the character just before it is not
			// 'P' or 'p'; a marker beyond the first 50 characters is not seen at all.
			return markerIndex > 0 && handText[ markerIndex - 1 ] != 'P' && handText[ markerIndex - 1 ] != 'p';
		}

		protected override GameType ParseGameType(string[] header) {
			var headerLine = header[ 0 ];
			// The header is tested in this order and the first match wins, so the more specific
			// Omaha variants must stay ahead of the general one; the regex test runs last before
			// the base fallback.
			if(headerLine.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 29256))) {
				return GameType.FiveCardPotLimitOmaha;
			}
			if(headerLine.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 29270))) {
				return GameType.SixCardPotLimitOmaha;
			}
			if(headerLine.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 29284))) {
				return GameType.PotLimitOmaha;
			}
			if(Regex.Match(headerLine, Lookup.vfhMRO3Vr2( 29294)).Success) {
				return GameType.NoLimitOmaha;
			}
			return base.ParseGameType(header);
		}

		protected override Limit ParseLimit(string[] headerLines) {
			var bigBlindText = headerLines[ 0 ].TakeBetween(Lookup.vfhMRO3Vr2( 4426), Lookup.vfhMRO3Vr2( 4432), true);
			decimal bigBlind;
			Currency currency;
			if(string.IsNullOrEmpty(bigBlindText) || !ParserUtils.TryParseMoney(bigBlindText, out bigBlind, out currency)) {
				throw new LimitException(headerLines[ 0 ], Lookup.vfhMRO3Vr2( 12444));
			}
			// Only one amount is read from the header. The small blind is passed as zero, and the
			// parsed amount is passed both as the big blind and as the final argument.
			return Limit.FromSmallBlindBigBlind(decimal.Zero, bigBlind, currency, true, bigBlind);
		}

		protected override Buyin ParseBuyin(string[] headerLines) {
			var headerText = headerLines[ 0 ].Replace(Lookup.vfhMRO3Vr2( 12536), Lookup.vfhMRO3Vr2( 12548)).TakeBetween(string.Empty, Lookup.vfhMRO3Vr2( 29322), false, true);
			var startIndex = GetTournamentInfoOffset(headerLines);
			// The token starts two characters past the first comma at or after the tournament-info
			// offset, skipping the comma and the character after it, and runs to the next space.
			var tokenStart = headerText.IndexOf(',', startIndex) + 2;
			var tokenEnd = headerText.IndexOf(' ', tokenStart);
			var buyinText = headerText.Substring(tokenStart, tokenEnd - tokenStart);
			// Tokens with no digit, or that start with the marker, are skipped one space-delimited
			// token at a time. Running out of spaces throws in strict mode and otherwise returns
			// an all-zero buy-in.
			while(!buyinText.Any(char.IsDigit) || buyinText.StartsWith(Lookup.vfhMRO3Vr2( 3384))) {
				tokenStart = tokenEnd + 1;
				tokenEnd = headerText.IndexOf(' ', tokenStart);
				if(tokenEnd == -1) {
					if(StrictBuyin) {
						throw new BuyinException(headerLines[ 0 ], Lookup.vfhMRO3Vr2( 12554));
					}
					return Buyin.FromBuyinRake(decimal.Zero, decimal.Zero, Currency.All, false, decimal.Zero);
				} else {
					buyinText = headerText.Substring(tokenStart, tokenEnd - tokenStart);
				}
			}
			decimal prizePoolComponent = 0m;
			decimal bountyComponent = 0m, rakeComponent = 0m;
			var buyinParts = buyinText.Split(new[] {
				'+'
			});
			var currency = Currency.All;
			// Three parts are read as prize pool, rake and bounty; for example "10+2+1" gives
			// prize pool 10, rake 2 and bounty 1. Two parts are prize pool and bounty with no
			// rake.
			if(buyinParts.Length==3) {
				prizePoolComponent = ParserUtils.ParseMoney(buyinParts[ 0 ], out currency);
				rakeComponent = ParserUtils.ParseMoney(buyinParts[ 1 ]);
				bountyComponent = ParserUtils.ParseMoney(buyinParts[ 2 ]);
			}
			else
			if(buyinParts.Length==2) {
				prizePoolComponent = ParserUtils.ParseMoney(buyinParts[ 0 ], out currency);
				bountyComponent = ParserUtils.ParseMoney(buyinParts[ 1 ]);
			}
			else if(buyinParts.Length == 1) {
				var totalBuyin = ParserUtils.ParseMoney(buyinParts[ 0 ], out currency);
				// A single amount is split 92/8: a total of 10 gives bounty 0.8 and prize pool
				// 9.2.
				bountyComponent = totalBuyin * 0.08m;
				prizePoolComponent = totalBuyin - bountyComponent;
			}
			else if(StrictBuyin) {
				throw new BuyinException(headerLines[ 0 ], Lookup.vfhMRO3Vr2( 12554));
			}
			// The rake flag is true only when a non-zero rake was read, which happens only in the
			// three-part case.
			return Buyin.FromBuyinRake(prizePoolComponent, bountyComponent, currency, rakeComponent != decimal.Zero, rakeComponent);
		}

		private bool TryParseTotalPotLine(string line, out decimal totalPot) {
			totalPot = decimal.Zero;
			var match = Regex.Match(line, Lookup.vfhMRO3Vr2( 29342));
			if(match.Success) {
				// A line that matches the pattern but carries an unparsable amount throws instead
				// of returning false.
				if(!decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 1698)].Value, out totalPot)) {
					throw new CurrencyException(line, Lookup.vfhMRO3Vr2( 29404));
				}
				return true;
			}
			return false;
		}

		private decimal ParseFirstPotDeduction(string line) {
			// Returns zero when the pattern is absent or its amount cannot be parsed, so a missing
			// deduction does not change the net pot.
			var match = Regex.Match(line, Lookup.vfhMRO3Vr2( 29482));
			decimal result;
			if(!match.Success || !decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 29536)].Value, out result)) {
				return decimal.Zero;
			}
			return result;
		}

		private decimal ParseSecondPotDeduction(string line) {
			var match = Regex.Match(line, Lookup.vfhMRO3Vr2( 29548));
			decimal result;
			if(!match.Success || !decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 29614)].Value, out result)) {
				return decimal.Zero;
			}
			return result;
		}

		/// <summary>
		/// Uses only the first line that holds a total pot. For example, a total of 100 with
		/// deductions of 3 and 1 gives 96. It throws if no such line exists.
		/// </summary>
		private decimal CalculateNetPot(string[] lines) {
			for(var i = 0; i < lines.Length; i++) {
				var line = lines[ i ];
				if(!TryParseTotalPotLine(line, out var totalPot)) {
					continue;
				}
				var firstDeduction = ParseFirstPotDeduction(line);
				var secondDeduction = ParseSecondPotDeduction(line);
				return totalPot - firstDeduction - secondDeduction;
			}
			throw new TotalPotLineException(lines, Lookup.vfhMRO3Vr2( 29632));
		}

		private CashOutAction ParseCashOutWithFee(string relevantLine) {
			var match = Regex.Match(relevantLine, Lookup.vfhMRO3Vr2( 29708));
			if(!match.Success) {
				return null;
			}
			var playerName = match.Groups[ Lookup.vfhMRO3Vr2( 11126)].Value;
			if(!decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 11142)].Value, out var grossAmount) || !decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 30008)].Value, out var fee)) {
				return null;
			}
			// The net amount is gross minus fee, and the gross is passed separately; for example,
			// 50 with a fee of 1 gives 49.
			return new CashOutAction(playerName, grossAmount - fee, decimal.Zero, grossAmount);
		}

		private CashOutAction ParseCashOutFromPot(string line, decimal? totalPot, string[] lines) {
			var match = Regex.Match(line, Lookup.vfhMRO3Vr2( 30020));
			if(!match.Success) {
				return null;
			}
			var playerName = match.Groups[ Lookup.vfhMRO3Vr2( 11126)].Value;
			// The line is tried first as a fee-based cash-out and then as a fixed amount. Both
			// patterns must follow the player-name match above.
			match = Regex.Match(line, Lookup.vfhMRO3Vr2( 30166));
			if(match.Success) {
				if(!decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 30008)].Value, out var fee)) {
					return null;
				}
				if(!totalPot.HasValue) {
					// Computed only when no pot is passed in, from all lines after the summary
					// marker.
					totalPot = CalculateNetPot(lines);
				}
				return new CashOutAction(playerName, totalPot.Value - fee, decimal.Zero, decimal.Zero);
			}
			match = Regex.Match(line, Lookup.vfhMRO3Vr2( 30244));
			if(match.Success) {
				// A zero amount is treated as no cash-out.
				if(!decimal.TryParse(match.Groups[ Lookup.vfhMRO3Vr2( 30314)].Value, out var amount) || amount == decimal.Zero) {
					return null;
				}
				return new CashOutAction(playerName, amount, decimal.Zero, decimal.Zero);
			}
			return null;
		}

		private CashOutAction ParseCashOut(string line, decimal? totalPot, string[] lines) {
			var cashOutAction = ParseCashOutWithFee(line);
			if(cashOutAction != null) {
				return cashOutAction;
			}
			return ParseCashOutFromPot(line, totalPot, lines);
		}

		public override void ParseShowdownActions(string[] handLines, ref List<HandAction> actions, int startIndex, GameType gameType) {
			// The lines after the first line that equals the marker exactly are examined. If no
			// line equals it, nothing is examined and the base parser handles the showdown.
			var linesAfterMarker = handLines.SkipWhile(x => x != Lookup.vfhMRO3Vr2( 6386)).Skip(1).ToArray();
			decimal? totalPot = null;
			var cashOutsByPlayer = new Dictionary<string, CashOutAction>();
			for(var i = 0; i < linesAfterMarker.Length; i++) {
				var line = linesAfterMarker[ i ];
				var cashOutAction = ParseCashOut(line, totalPot, linesAfterMarker);
				if(cashOutAction != null) {
					// Dictionary.Add throws if the same player yields a second cash-out.
					cashOutsByPlayer.Add(cashOutAction.PlayerName, cashOutAction);
				}
			}
			if(cashOutsByPlayer.Count == 0) {
				base.ParseShowdownActions(handLines, ref actions, startIndex, gameType);
				return;
			}
			// Cash-out actions are added before any summary-line actions. The following loop stops
			// at the marker so that it reads only lines before it.
			actions.AddRange(cashOutsByPlayer.Values);
			for(var j = startIndex; j < handLines.Length; j++) {
				var line = handLines[ j ];
				if(line == Lookup.vfhMRO3Vr2( 6386)) {
					break;
				}
				var match = Regex.Match(line, Lookup.vfhMRO3Vr2( 30322));
				if(match.Success) {
					var playerName = match.Groups[ Lookup.vfhMRO3Vr2( 11126)].Value;
					// Lines for players who already have a cash-out are skipped, so their winnings
					// are not counted twice.
					if(cashOutsByPlayer.ContainsKey(playerName)) {
						continue;
					}
				}
				ParseSummaryLine(handLines, line, ref actions, gameType);
			}
		}

		protected override string ParseHandId(string[] handLines) {
			var handId = handLines[ 0 ].TakeBetween(Lookup.vfhMRO3Vr2( 3384), Lookup.vfhMRO3Vr2( 4412));
			if(string.IsNullOrEmpty(handId)) {
				throw new HandIdException(handLines[ 0 ], Lookup.vfhMRO3Vr2( 30400));
			}
			return handId;
		}

		protected override PlayerList ParsePlayers(string[] handLines) {
			var playerList = base.ParsePlayers(handLines);
			for(var i = 0; i < handLines.Length; i++) {
				var line = handLines[ i ];
				if(line.StartsWith(Lookup.vfhMRO3Vr2( 4714), StringComparison.Ordinal)) {
					var bracketIndex = line.IndexOf('[');
					if(bracketIndex != -1) {
						// The name runs from position 9 to just before the character preceding
						// '['. The cards are the bracket contents without the final character,
						// with the marker strings removed or replaced before FromCards.
						var name = line.Substring(9, bracketIndex - 10);
						// Cards already set, for example by ParseHeroName, are not overwritten.
						if(playerList != null && playerList[ name ] != null && playerList[ name ].HoleCards == null) {
							var cards = line.Substring(bracketIndex + 1, line.Length - bracketIndex - 2).Replace(Lookup.vfhMRO3Vr2( 4312), string.Empty).Replace(Lookup.vfhMRO3Vr2( 4318), string.Empty).Replace(Lookup.vfhMRO3Vr2( 3206), Lookup.vfhMRO3Vr2( 2550));
							playerList[ name ].HoleCards = HoleCards.FromCards(cards);
						}
					}
					continue;
				}
				if(line.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 13268))) {
					var playerName = line.TakeBetween(string.Empty, Lookup.vfhMRO3Vr2( 4412), false, true);
					var holeCardsText = line.TakeBetween(Lookup.vfhMRO3Vr2( 30450), Lookup.vfhMRO3Vr2( 4318));
					if(holeCardsText.Length >= 4) {
						// Text shorter than four characters is ignored, leaving the hole cards
						// unset.
						playerList[ playerName ].HoleCards = HoleCards.FromCards(holeCardsText);
					}
					continue;
				}
				if(line.Contains(Lookup.vfhMRO3Vr2( 4500))) {
					int cardsMarkerIndex = line.IndexOf(Lookup.vfhMRO3Vr2( 4500)),
					seatStart = line.IndexOf(' ') + 1,
					seatEnd = line.IndexOf(Lookup.vfhMRO3Vr2( 4412));
					int seatNumber;
					// The seat number is the text between the first space and the marker. A line
					// without it or with a non-numeric seat is skipped.
					if(seatStart <= 0 || seatEnd < 0 || seatEnd - seatStart < 1 || !int.TryParse(line.Substring(seatStart, seatEnd - seatStart), out seatNumber)) {
						continue;
					}
					var player = playerList.FirstOrDefault(x => x.SeatNumber == seatNumber);
					if(player != null) {
						// The cards start eight characters after the card marker and end at the
						// next ']'.
						int startIndex = cardsMarkerIndex + 8, cardsEnd = line.IndexOf(']', startIndex);
						var seatCards = line.Substring(startIndex, cardsEnd - startIndex);
						player.HoleCards = HoleCards.FromCards(seatCards);
					}
				}
			}
			return playerList;
		}

		protected override string ParseHeroName(string[] handLines, PlayerList playerList) {
			for(var i = 0; i < handLines.Length; i++) {
				var line = handLines[ i ];
				if(line.StartsWith(Lookup.vfhMRO3Vr2( 4714), StringComparison.Ordinal)) {
					var bracketIndex = line.IndexOf('[');
					if(bracketIndex != -1) {
						var name = line.Substring(9, bracketIndex - 10);
						if(playerList != null && playerList[ name ] != null && playerList[ name ].HoleCards == null) {
							var cards = line.Substring(bracketIndex + 1, line.Length - bracketIndex - 2).Replace(Lookup.vfhMRO3Vr2( 4312), string.Empty).Replace(Lookup.vfhMRO3Vr2( 4318), string.Empty).Replace(Lookup.vfhMRO3Vr2( 3206), Lookup.vfhMRO3Vr2( 2550));
							playerList[ name ].HoleCards = HoleCards.FromCards(cards);
						}
						// Returns the name from the first matching line with a '[' even when its
						// cards were already set, so that line's player is the hero.
						return name;
					}
				}
			}
			return null;
		}

		public override int ParseStreets(string[] handLines, ref List<HandAction> actions, int sIndex, out Street street) {
			street = Street.Preflop;
			for(var i = sIndex; i < handLines.Length; i++) {
				var line = handLines[ i ];
				// Lines with any of these three markers are skipped before action parsing.
				if(line.Contains(Lookup.vfhMRO3Vr2( 30468)) || line.Contains(Lookup.vfhMRO3Vr2( 30514)) || line.Contains(Lookup.vfhMRO3Vr2( 30550))) {
					continue;
				}
				try {
					if(TryParseActionLine(line, ref street, ref actions)) {
						// Returns the index after the line that ended the street section, so the
						// caller resumes there.
						return i + 1;
					}
				} catch(Exception e) {
					LogProvider.Log.Error(this, line, e);
					// An exception is logged and stops the scan. It ends in InvalidHandException,
					// as does reaching the end without a terminating line.
					break;
				}
			}
			throw new InvalidHandException(string.Join(Environment.NewLine, handLines));
		}

		protected override bool TryParseActionLine(string line, ref Street street, ref List<HandAction> actions) {
			// Returning false for these lines keeps the scan going without adding an action.
			if(line.StartsWithIgnoreCase(Lookup.vfhMRO3Vr2( 4714)) && !line.EndsWithIgnoreCase(Lookup.vfhMRO3Vr2( 4318))) {
				return false;
			}
			if(!line.StartsWithIgnoreCase(Lookup.vfhMRO3Vr2( 3966)) && (line.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 17662)) || line.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 30588)))) {
				var colonIndex = line.LastIndexOf(':');
				// The show or muck action is added here, but false is returned so the scan
				// continues to later lines.
				var showOrMuckAction = ParseShowOrMuck(line, colonIndex, GameType.Unknown);
				actions.Add(showOrMuckAction);
				return false;
			}
			return base.TryParseActionLine(line, ref street, ref actions);
		}

		protected override void ParseTotals(string[] handLines, HandHistorySummary summary, string heroName) {
			if(summary.Cancelled) {
				return;
			}
			for(var i = handLines.Length - 1; i >= 0; i--) {
				var headerLine = handLines[ i ];
				// Scans backward, so the last line with '*' at index 0 and 'S' at index 4 is used.
				// Only the line after it is read, then the loop stops.
				if(headerLine[ 0 ] != '*' || headerLine[ 4 ] != 'S') {
					continue;
				}
				var totalsLine = handLines[ i + 1 ];
				var rakeText = totalsLine.TakeBetween(Lookup.vfhMRO3Vr2( 30606), Lookup.vfhMRO3Vr2( 2550));
				if(string.IsNullOrEmpty(rakeText)) {
					// When nothing lies between the marker and the terminator, the amount is taken
					// from the marker to the end of the line. The total pot below uses the same
					// fallback.
					rakeText = totalsLine.TakeBetween(Lookup.vfhMRO3Vr2( 30606), string.Empty);
				}
				if(!string.IsNullOrEmpty(rakeText)) {
					summary.Rake = ParserUtils.ParseMoney(rakeText);
				}
				var totalPotText = totalsLine.TakeBetween(Lookup.vfhMRO3Vr2( 30620), Lookup.vfhMRO3Vr2( 2550));
				if(string.IsNullOrEmpty(totalPotText)) {
					totalPotText = totalsLine.TakeBetween(Lookup.vfhMRO3Vr2( 30620), string.Empty);
				}
				if(!string.IsNullOrEmpty(totalPotText)) {
					summary.TotalPot = ParserUtils.ParseMoney(totalPotText);
				}
				break;
			}
			// More than one straddle action adds the voluntary-straddle flag to the table type's
			// existing descriptions.
			if(summary is HandHistory handHistory && handHistory.HandActions.Count(x => x.HandActionType == HandActionType.STRADDLE) > 1) {
				var descriptions = handHistory.GameDescription.TableType.Descriptions | TableTypeDescription.VoluntaryStraddle;
				handHistory.GameDescription.TableType = TableType.FromTableTypeDescriptions(descriptions);
			}
		}

		public override HandAction ParseBetAction(string line, int positionOfOriginalColonDivider, bool wasSmallBlind, bool wasBigBlind) {
			// Lines starting with this marker produce no bet action, and the base parser sees only
			// the others.
			if(line.StartsWithIgnoreCase(Lookup.vfhMRO3Vr2( 30644))) {
				return null;
			}
			return base.ParseBetAction(line, positionOfOriginalColonDivider, wasSmallBlind, wasBigBlind);
		}

		protected override bool IsAnteLine(string line) {
			// A line counts as an ante if it contains the marker anywhere, ignoring case.
			return line.ContainsIgnoreCase(Lookup.vfhMRO3Vr2( 30698));
		}
	}
}
