/*
 * Gives a read-only view of one player's record for one hand. It returns stored fields such as
 * site, timestamp, stacks, positions and per-street action values, and works out derived figures:
 * stack-to-pot ratios, effective stack in big blinds and M, whether a 3-bet was in position, bet
 * sizes as a percent of pot, and steal and preflop situation flags. Street data lives in the flop,
 * turn and river objects, which may be null; most getters then return a neutral value such as 0,
 * "" or byte.MaxValue. Tournament data is loaded lazily by a key taken from the fourth field of
 * preflopStringValues.
 */
using SelvoLio;
using SelvoLio.HM2;
using SelvoLio.HM3;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	internal partial class HM2PlayerHand : IHM2PlayerHand
	{
		public SubSiteType PokerSubSite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.subSiteType;
			}
		}

		public int PokerSubsiteAsInt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Casts the enum to its underlying integer, so callers get the raw stored site
				// value.
				return (int)this.subSiteType;
			}
		}

		public string getHandTimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// DateTime.ToString() with no format uses the current culture, so this text
				// changes with the machine's locale settings.
				return this.timestamp.ToString();
			}
		}

		public bool IsTourney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GameInfo.IsTourney;
			}
		}

		public int TableSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.gameInfo.TableSize;
			}
		}

		public string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no table map loaded, the name is empty. Otherwise the map is indexed by
				// pokerTableId widened to long.
				if (PokerManager.Instance.PokerTablesByID == null)
				{
					return string.Empty;
				}
				return PokerManager.Instance.PokerTablesByID[(long)this.pokerTableId].TableName;
			}
		}

		public int TournamentTableSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reading TourneyData may first run SetTourneyData. Null means no tournament was
				// found for this hand, which is reported as size 0.
				if (this.TourneyData == null)
				{
					return 0;
				}
				return this.TourneyData.TableSize;
			}
		}

		public string TournamentBuyinInCentsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Without tournament data, a fixed looked-up text is returned in place of a
				// buy-in.
				if (this.TourneyData == null)
				{
					return StringResources.Lookup.GetString(414074);
				}
				// This default symbol stays in place for any CurrencyID other than 1, 2 or 3.
				string currencySymbol = StringResources.Lookup.GetString(416786);
				short currencyID = this.TourneyData.CurrencyID;
				if (currencyID != 1)
				{
					if (currencyID == 2)
					{
						currencySymbol = StringResources.Lookup.GetString(416830);
					}
					else if (currencyID == 3)
					{
						currencySymbol = StringResources.Lookup.GetString(416852);
					}
				}
				else
				{
					currencySymbol = StringResources.Lookup.GetString(416808);
				}
				// The template is built from three looked-up pieces with the symbol inserted
				// twice, then filled with buy-in and rake converted from cents by 0.01. For
				// example, 1050 and 50 cents become 10.5 and 0.5, and the template controls how
				// they print.
				return string.Format(StringResources.Lookup.GetString(416876) +
					currencySymbol +
					StringResources.Lookup.GetString(416886) +
					currencySymbol +
					StringResources.Lookup.GetString(416900), 0.01 * this.TourneyData.BuyInInCents, 0.01 * this.TourneyData.RakeInCents);
			}
		}

		public string StakesString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.gameInfo.ShortGameTypeDescription;
			}
		}

		public long EffectiveStackSizeInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.effectiveStackSizeInCents;
			}
		}

		public double StackSizeInBBs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses the player's own stack rather than the effective stack. For example, 5000
				// cents with a 100-cent big blind gives 50.0.
				return (double)this.stackSizeInCents / (double)this.gameInfo.BigBlindInCents;
			}
		}

		private double PreflopInvestedInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Blinds and antes posted are added to the voluntary bet and call, so this is
				// everything the player put in preflop. The SPR getters subtract it from the
				// effective stack.
				return (double)(this.preflopBetAmountInCents + this.preflopCallAmountInCents + this.preflopPostedAmountInCents);
			}
		}

		private double FlopInvestedInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A missing flop counts as nothing invested, so the later-street SPR getters can
				// subtract this without a null check.
				if (this.flop == null)
				{
					return 0.0;
				}
				return (double)(this.flop.flop_callamountincents + this.flop.flop_betamountincents);
			}
		}

		private double TurnInvestedInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.turn == null)
				{
					return 0.0;
				}
				return (double)(this.turn.turn_callamountincents + this.turn.turn_betamountincents);
			}
		}

		public double StackToPotRatioLastStreetSeen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Picks the ratio for the deepest street reached. Preflop-only or unknown hands
				// return -1, which keeps them apart from 0, the value meaning no stack left
				// behind.
				switch (this.MaxStreetSeen)
				{
				case StreetType.Flop:
					return this.StackToPotRatioFlop;
				case StreetType.Turn:
					return this.StackToPotRatioTurn;
				case StreetType.River:
					return this.StackToPotRatioRiver;
				default:
					return -1.0;
				}
			}
		}

		public double StackToPotRatioFlop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Stack left after preflop, divided by the pot after preflop. For example, an
				// effective stack of 10000, 300 invested and a 650 pot give 9700 / 650 ≈ 14.9. A
				// negative remainder is clamped to 0.
				double remainingStack = (double)this.effectiveStackSizeInCents - this.PreflopInvestedInCents;
				if (remainingStack < 0.0)
				{
					return 0.0;
				}
				return remainingStack / this.PotSizeAfterPreflopInCents;
			}
		}

		public double StackToPotRatioTurn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Same as the flop ratio, but flop money is also subtracted and the pot after the
				// flop is used. For example, 10000 - 300 - 1200 = 8500 over a 3050 pot gives about
				// 2.79.
				double remainingStack = (double)this.effectiveStackSizeInCents - this.PreflopInvestedInCents - this.FlopInvestedInCents;
				if (remainingStack < 0.0)
				{
					return 0.0;
				}
				return remainingStack / this.PotSizeAfterFlopInCents;
			}
		}

		public double StackToPotRatioRiver
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Subtracts the investment on all three earlier streets and divides by the pot
				// after the turn. Negative remainders clamp to 0.
				double remainingStack = (double)this.effectiveStackSizeInCents - this.PreflopInvestedInCents - this.FlopInvestedInCents - this.TurnInvestedInCents;
				if (remainingStack < 0.0)
				{
					return 0.0;
				}
				return remainingStack / this.PotSizeAfterTurnInCents;
			}
		}

		public double EffectiveStackSizeInBBs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (double)this.effectiveStackSizeInCents / (double)this.gameInfo.BigBlindInCents;
			}
		}

		public double EffectiveMComp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Effective stack divided by the cost of one orbit: big blind, plus small blind,
				// plus ante times player count. For example, 3000 / (100 + 50 + 10 × 9) = 3000 /
				// 240 = 12.5.
				return (double)this.effectiveStackSizeInCents / (double)(this.gameInfo.BigBlindInCents + this.gameInfo.SmallBlindInCents + this.gameInfo.AnteInCents * this.numberOfPlayers);
			}
		}

		public double EffectiveM
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Same denominator as EffectiveMComp, but the numerator is the player's own stack
				// instead of the effective stack.
				return (double)this.stackSizeInCents / (double)(this.gameInfo.BigBlindInCents + this.gameInfo.SmallBlindInCents + this.gameInfo.AnteInCents * this.numberOfPlayers);
			}
		}

		public int PlayerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.playerId;
			}
		}

		public short FirstRaiserPositionType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.firstRaiserPositionType;
			}
		}

		public short FirstThreebetPositionType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.firstThreebetPositionType;
			}
		}

		public short FirstLimperPositionType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.firstLimperPositionType;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int PositionOrder(PositionType position)
		{
			// Ranks positions with the blinds lowest (SB 0, BB 1) and the button highest (5).
			// Unknown or missing positions get -1. Only the relative order matters to the 3-bet
			// position getters below.
			switch (position)
			{
			case PositionType.NoPositionType:
				return -1;
			case PositionType.EarlyPosition:
				return 2;
			case PositionType.MiddlePosition:
				return 3;
			case PositionType.Cutoff:
				return 4;
			case PositionType.Button:
				return 5;
			case PositionType.SmallBlind:
				return 0;
			case PositionType.BigBlind:
				return 1;
			default:
				return -1;
			}
		}

		public bool ThreeBetInPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The 3-bet counts as in position when the 3-bettor's rank is at least the first
				// raiser's. For example, raiser on the cutoff (4) and 3-bettor on the button (5)
				// is in position, while raiser on the button (5) and 3-bettor in the big blind (1)
				// is out of position. Equal ranks count as in position.
				return this.DidThreeBet && this.PositionOrder((PositionType)this.FirstRaiserPositionType) <= this.PositionOrder((PositionType)this.FirstThreebetPositionType);
			}
		}

		public bool ThreeBetOutOfPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The exact complement of ThreeBetInPosition whenever DidThreeBet is true; both
				// are false when it is not.
				return this.DidThreeBet && this.PositionOrder((PositionType)this.FirstRaiserPositionType) > this.PositionOrder((PositionType)this.FirstThreebetPositionType);
			}
		}

		public ITournament TourneyData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Lazy load. If SetTourneyData finds nothing, the field stays null and every later
				// read parses preflopStringValues again.
				if (this.tournament == null)
				{
					this.SetTourneyData();
				}
				return this.tournament;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tournament = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTourneyData()
		{
			// preflopStringValues is split on a looked-up separator; fields 1 and 2 feed the
			// raiser-name getters below. With fewer than four fields nothing is set and the
			// tournament stays null.
			string[] fields = this.preflopStringValues.Split(new string[]
			{
				StringResources.Lookup.GetString(395580)
			}, StringSplitOptions.None);
			if (4 > fields.Length)
			{
				return;
			}
			// The fourth field is the tournament key. An empty key, or one not present in
			// SelectedPlayerTourneys, leaves the tournament unset.
			string tourneyKey = fields[3];
			if (tourneyKey != "" && PokerManager.Instance.SelectedPlayerTourneys.ContainsKey(tourneyKey))
			{
				this.TourneyData = PokerManager.Instance.SelectedPlayerTourneys[tourneyKey];
				// Resets IcmAdjustedWinnings to 0 on the object just assigned, and does so every
				// time this load runs.
				this.TourneyData.IcmAdjustedWinnings = 0;
			}
		}

		public DateTime HandTimestamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.timestamp;
			}
		}

		public bool FacingAllInBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True if the player faced an all-in on any street.
				return this.FacingPreflopAllIn || this.FacingFlopAllIn || this.FacingTurnAllIn || this.FacingRiverAllIn;
			}
		}

		public bool MadeAllInBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				try
				{
					// allInStreet 1 to 4 selects the preflop, flop, turn or river action string.
					// The all-in counts as the player's own bet unless that string ends with the
					// looked-up token. Any other allInStreet value, or any exception thrown here,
					// falls through to false.
					if (this.allInStreet == (byte)1)
					{
						return !this.PreflopActionsString.EndsWith(StringResources.Lookup.GetString(4494));
					}
					if (this.allInStreet == (byte)2)
					{
						return !this.FlopActionsString.EndsWith(StringResources.Lookup.GetString(4494));
					}
					if (this.allInStreet == (byte)3)
					{
						return !this.TurnActionsString.EndsWith(StringResources.Lookup.GetString(4494));
					}
					if (this.allInStreet == (byte)4)
					{
						return !this.RiverActionsString.EndsWith(StringResources.Lookup.GetString(4494));
					}
				}
				catch
				{
				}
				return false;
			}
		}

		public bool IsHandPlayable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Every preflop situation counts as playable except the one where the action folds
				// to the player in the big blind.
				return this.preflopSituation != (byte)PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind;
			}
		}

		public bool DidVPIP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Posted blinds are left out, so a big blind who only checks does not count; any
				// voluntary bet or call does.
				return this.preflopBetAmountInCents + this.preflopCallAmountInCents > 0L;
			}
		}

		public bool DidPFR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Any preflop bet amount counts as a preflop raise; calls and posts do not.
				return this.preflopBetAmountInCents > 0L;
			}
		}

		public StreetType MaxStreetSeen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Converts the stored numeric street value into StreetType.
				return (StreetType)Enum.ToObject(typeof(StreetType), this.maxStreetSeen);
			}
		}

		public short FlopRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 0 stands for no flop data; the turn and river getters below follow the same
				// rule.
				if (this.flop == null)
				{
					return 0;
				}
				return this.flop.flop_relativeposition;
			}
		}

		public short TurnRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.turn == null)
				{
					return 0;
				}
				return this.turn.turn_relativeposition;
			}
		}

		public short RiverRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.river == null)
				{
					return 0;
				}
				return this.river.river_relativeposition;
			}
		}

		public long SklanskyBucksInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.sklanskyBucksInCents;
			}
		}

		public bool IsInSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.positionType == (byte)PositionType.SmallBlind;
			}
		}

		public bool IsInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.positionType == (byte)PositionType.BigBlind;
			}
		}

		public long PreflopBetAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.preflopBetAmountInCents;
			}
		}

		public double PreflopOpenPotAmountInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Only an unraised pot whose preflop string starts with the looked-up token gives
				// an open size. For example, a 300-cent bet with a 100-cent big blind returns 3.0.
				// Anything else returns 0.
				if (this.FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(StringResources.Lookup.GetString(4500)))
				{
					return (double)this.preflopBetAmountInCents * 1.0 / (double)this.gameInfo.BigBlindInCents;
				}
				return 0.0;
			}
		}

		public long PreflopCallAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.preflopCallAmountInCents;
			}
		}

		public bool PreflopLimpFold
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The three limp flags all require an unraised pot, and each checks a different
				// looked-up prefix on the preflop action string.
				return this.FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(StringResources.Lookup.GetString(113834));
			}
		}

		public bool PreflopLimpCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(StringResources.Lookup.GetString(110432));
			}
		}

		public bool PreflopLimpRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(StringResources.Lookup.GetString(117580));
			}
		}

		public string PreflopActionsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.preflop_action_string();
			}
		}

		public string FlopActionsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Streets not reached return "" rather than null, so StartsWith and EndsWith calls
				// elsewhere in this class work without null checks.
				if (this.flop == null)
				{
					return "";
				}
				return this.flop.flop_action_string();
			}
		}

		public string TurnActionsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.turn == null)
				{
					return "";
				}
				return this.turn.turn_action_string();
			}
		}

		public string RiverActionsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.river == null)
				{
					return "";
				}
				return this.river.river_action_string();
			}
		}

		public string FirstRaiserPlayerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Field 1 of the split preflopStringValues; FirstThreeBetPlayerName reads field 2
				// and SetTourneyData reads field 3.
				return this.preflopStringValues.Split(new string[]
				{
					StringResources.Lookup.GetString(395580)
				}, StringSplitOptions.None)[1];
			}
		}

		public string FirstThreeBetPlayerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.preflopStringValues.Split(new string[]
				{
					StringResources.Lookup.GetString(395580)
				}, StringSplitOptions.None)[2];
			}
		}

		public byte FlopActionValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.flop == null)
				{
					// byte.MaxValue marks that there is no flop data; the turn and river getters
					// return the same value.
					return byte.MaxValue;
				}
				return this.flop.flop_action_value;
			}
		}

		public byte TurnActionValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.turn == null)
				{
					return byte.MaxValue;
				}
				return this.turn.turn_action_value;
			}
		}

		public byte RiverActionValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.river == null)
				{
					return byte.MaxValue;
				}
				return this.river.river_action_value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ActionCodesToString(short[] actionCodes)
		{
			// Maps each code from 1 to 5 to a looked-up token and joins them in order, skipping
			// any other code. For example, [1, 4] gives the token for 1 followed by the token for
			// 4. Null or empty input gives an empty string.
			string actions = string.Empty;
			if (actionCodes == null || actionCodes.Length == 0)
			{
				return actions;
			}
			foreach (short code in actionCodes)
			{
				switch (code)
				{
				case 1:
					actions += StringResources.Lookup.GetString(4488);
					break;
				case 2:
					actions += StringResources.Lookup.GetString(105632);
					break;
				case 3:
					actions += StringResources.Lookup.GetString(5692);
					break;
				case 4:
					actions += StringResources.Lookup.GetString(4494);
					break;
				case 5:
					actions += StringResources.Lookup.GetString(4500);
					break;
				}
			}
			return actions;
		}

		public short FlopMadeBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The player's first flop action (index 0), as a percent of the pot at that
				// action, truncated to short. For example, 3 BB into 6 BB gives 50. A zero or
				// negative amount returns 0.
				if (!this.SawFlop || !this.BetFlop)
				{
					return 0;
				}
				double betAmountInBBs = this.FlopPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.FlopPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short FlopMadeRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Gated by the flop string starting with the same token ActionCodesToString uses
				// for code 5, then sized exactly like FlopMadeBetPctOfPot.
				if (!this.SawFlop || !this.FlopActionsString.StartsWith(StringResources.Lookup.GetString(4500)))
				{
					return 0;
				}
				double betAmountInBBs = this.FlopPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.FlopPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short FlopFacingBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawFlop || !this.FlopFacingBet)
				{
					return 0;
				}
				// Uses the bet the player faced at their first action, measured against the pot at
				// that same index.
				double betAmountInBBs = this.FlopBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.FlopPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short FlopFacingRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawFlop || !this.FlopFacingRaise)
				{
					return 0;
				}
				// If the player bet first, the raise they face comes at their second action (index
				// 1), otherwise at their first. The pot index follows the same choice, so amount
				// and pot always come from the same action.
				double betAmountInBBs = this.BetFlop ? this.FlopBetOrRaisedFacingPlayerPerActionInBBs(1) : this.FlopBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs <= 0.0)
				{
					return 0;
				}
				if (this.BetFlop)
				{
					return (short)(betAmountInBBs * 100.0 / this.FlopPotSizesPerActionInBBs(1));
				}
				return (short)(betAmountInBBs * 100.0 / this.FlopPotSizesPerActionInBBs(0));
			}
		}

		public short TurnMadeBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawTurn || !this.BetTurn)
				{
					return 0;
				}
				// Turn version of FlopMadeBetPctOfPot: first action as a truncated percent of the
				// pot at that action.
				double betAmountInBBs = this.TurnPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.TurnPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short TurnMadeRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Turn version of FlopMadeRaisePctOfPot, gated on the turn string's leading token.
				if (!this.SawTurn || !this.TurnActionsString.StartsWith(StringResources.Lookup.GetString(4500)))
				{
					return 0;
				}
				double betAmountInBBs = this.TurnPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.TurnPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short TurnFacingBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawTurn || !this.TurnFacingBet)
				{
					return 0;
				}
				// Turn version of FlopFacingBetPctOfPot, using the first action index.
				double betAmountInBBs = this.TurnBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.TurnPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short TurnFacingRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawTurn || !this.TurnFacingRaise)
				{
					return 0;
				}
				// Same index choice as on the flop: index 1 after the player's own bet, otherwise
				// 0, for both the amount and the pot.
				double betAmountInBBs = this.BetTurn ? this.TurnBetOrRaisedFacingPlayerPerActionInBBs(1) : this.TurnBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs <= 0.0)
				{
					return 0;
				}
				if (this.BetTurn)
				{
					return (short)(betAmountInBBs * 100.0 / this.TurnPotSizesPerActionInBBs(1));
				}
				return (short)(betAmountInBBs * 100.0 / this.TurnPotSizesPerActionInBBs(0));
			}
		}

		public short RiverMadeBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawRiver || !this.BetRiver)
				{
					return 0;
				}
				// River version of the made-bet percentage, truncated toward zero by the short
				// cast.
				double betAmountInBBs = this.RiverPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.RiverPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short RiverMadeRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// River version of the made-raise percentage, gated on the river string's leading
				// token.
				if (!this.SawRiver || !this.RiverActionsString.StartsWith(StringResources.Lookup.GetString(4500)))
				{
					return 0;
				}
				double betAmountInBBs = this.RiverPlayerActionAmountInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.RiverPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short RiverFacingBetPctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawRiver || !this.RiverFacingBet)
				{
					return 0;
				}
				// River version of the facing-bet percentage, taken from the first action.
				double betAmountInBBs = this.RiverBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs > 0.0)
				{
					return (short)(betAmountInBBs * 100.0 / this.RiverPotSizesPerActionInBBs(0));
				}
				return 0;
			}
		}

		public short RiverFacingRaisePctOfPot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.SawRiver || !this.RiverFacingRaise)
				{
					return 0;
				}
				// Index 1 when the player bet the river first, otherwise 0, applied to both the
				// faced amount and the pot.
				double betAmountInBBs = this.BetRiver ? this.RiverBetOrRaisedFacingPlayerPerActionInBBs(1) : this.RiverBetOrRaisedFacingPlayerPerActionInBBs(0);
				if (betAmountInBBs <= 0.0)
				{
					return 0;
				}
				if (this.BetRiver)
				{
					return (short)(betAmountInBBs * 100.0 / this.RiverPotSizesPerActionInBBs(1));
				}
				return (short)(betAmountInBBs * 100.0 / this.RiverPotSizesPerActionInBBs(0));
			}
		}

		public StealSituationType StealSituation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Casts the stored byte directly to StealSituationType.
				return (StealSituationType)this.stealSituation;
			}
		}

		public bool FacingSteal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Facing a steal covers all three responses; FacingStealDefended below narrows
				// this to call or raise.
				return this.StealSituation == StealSituationType.FacingStealAndRaised || this.StealSituation == StealSituationType.FacingStealAndCalled || this.StealSituation == StealSituationType.FacingStealAndFolded;
			}
		}

		public bool FacingStealDefended
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StealSituation == StealSituationType.FacingStealAndCalled || this.StealSituation == StealSituationType.FacingStealAndRaised;
			}
		}

		public bool FacingStealRaised
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StealSituation == StealSituationType.FacingStealAndRaised;
			}
		}

		public bool FacingStealFolded
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StealSituation == StealSituationType.FacingStealAndFolded;
			}
		}

		public bool FacingStealCalled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StealSituation == StealSituationType.FacingStealAndCalled;
			}
		}

		public bool FacingUnraisedPotPreflop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unraised means unopened or limped only; any raise makes the pot count as opened
				// instead.
				return this.preflopSituation == (byte)PreflopActionFacingPlayerType.OneLimper || this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreLimpers || this.preflopSituation == (byte)PreflopActionFacingPlayerType.Unopened;
			}
		}

		public bool FacingOpenedPotPreflop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Opened means at least one raiser ahead, whether alone, with callers, or with
				// further raisers.
				return this.preflopSituation == (byte)PreflopActionFacingPlayerType.Raiser || this.preflopSituation == (byte)PreflopActionFacingPlayerType.RaiserPlusCallers || this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreRaisers;
			}
		}
	}
}
