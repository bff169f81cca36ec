/*
 * Exposes a player's per-hand record as protobuf-net members with tags 1 to 19. Each of these
 * properties simply reads or writes a private backing field. On top of that stored data sit
 * read-only seat flags, which combine the Position property with a hand-wide flag, and decoders
 * that unpack 4-bit position values from packed integers. None of the derived properties carries
 * ProtoMember, so they are not serialized and are recomputed from stored state on every read.
 * Every accessor is marked NoInlining, so each get or set stays a real method call instead of
 * being folded into its caller by the JIT.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using HandHistories.Objects.Cards;
using System.Runtime.CompilerServices;


namespace SelvoLio.DH2
{
	public partial class DHPlayerHand
	{
		/// <summary>
		/// The ProtoMember number is the field's identity on the wire, so tags 1 to 19 must stay
		/// unique and unchanged, or data already serialized with them will be read into the wrong
		/// members.
		/// </summary>
		[ProtoMember(1)]
		public int PlayerId
		{
			// NoInlining here and on every accessor below keeps the call visible as its own
			// method; removing it changes only JIT behaviour, not the value returned.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return playerId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				playerId = value;
			}
		}

		/// <summary>
		/// Stored and serialized as a plain string; no parsing or validation happens in this
		/// setter, so null is accepted as is.
		/// </summary>
		[ProtoMember(2)]
		public string GameNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gameNumber;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				gameNumber = value;
			}
		}

		[ProtoMember(3)]
		public int PokerSiteId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pokersiteId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pokersiteId = value;
			}
		}

		/// <summary>
		/// Stored as a raw int; nothing shown here reads individual bits of this mask, it is only
		/// carried through serialization.
		/// </summary>
		[ProtoMember(4)]
		public int NumberOfPlayersBitMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return numberOfPlayersBitMask;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				numberOfPlayersBitMask = value;
			}
		}

		[ProtoMember(5)]
		public int GametypeId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gametypeId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				gametypeId = value;
			}
		}

		/// <summary>
		/// Kept as text with no card parsing here, so any format written by the setter is
		/// serialized back unchanged.
		/// </summary>
		[ProtoMember(6)]
		public string BoardCards
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return boardCards;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				boardCards = value;
			}
		}

		[ProtoMember(7)]
		public string HoleCards
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return holeCards;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				holeCards = value;
			}
		}

		/// <summary>
		/// The property name differs from its backing field handTimestamp; the setter does not
		/// inspect or convert DateTime.Kind, so callers must supply a UTC value themselves.
		/// </summary>
		[ProtoMember(8)]
		public DateTime TimestampUtc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return handTimestamp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				handTimestamp = value;
			}
		}

		[ProtoMember(9)]
		public string TournamentId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tournamentId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tournamentId = value;
			}
		}

		/// <summary>
		/// Monetary values in this record are longs counted in cents, which avoids rounding that a
		/// floating type would bring.
		/// </summary>
		[ProtoMember(10)]
		public long StartingStackInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return startingStackInCents;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				startingStackInCents = value;
			}
		}

		[ProtoMember(11)]
		public EnumPosition Position
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return position;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				position = value;
			}
		}

		[ProtoMember(12)]
		public EnumFacingPreflop PreflopFacingAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return preflopFacingAction;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				preflopFacingAction = value;
			}
		}

		[ProtoMember(13)]
		public string PreflopActions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return preflopActions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				preflopActions = value;
			}
		}

		[ProtoMember(14)]
		public long BetAmountPreflopInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return betAmountPreflopInCents;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				betAmountPreflopInCents = value;
			}
		}

		[ProtoMember(15)]
		public long CallAmountPreflopInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return callAmountPreflopInCents;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				callAmountPreflopInCents = value;
			}
		}

		/// <summary>
		/// Same cents convention as the stake and bet amounts; the value is stored exactly as the
		/// setter receives it.
		/// </summary>
		[ProtoMember(16)]
		public long Totalamountwonincents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return totalAmountWonInCents;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				totalAmountWonInCents = value;
			}
		}

		[ProtoMember(17)]
		public EnumStealSituation StealSituation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return stealSituation;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				stealSituation = value;
			}
		}

		[ProtoMember(18)]
		public Street MaxStreetSeen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxStreetSeen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maxStreetSeen = value;
			}
		}

		/// <summary>
		/// Under protobuf-net, DefaultValue means this member is left out of the output when it
		/// equals EnumPosition.Undefined, so an undefined first raiser is encoded as the absence of
		/// tag 19.
		/// </summary>
		[ProtoMember(19)]
		[DefaultValueAttribute(EnumPosition.Undefined)]
		public EnumPosition FirstRaiserPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return firstRaiserPosition;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				firstRaiserPosition = value;
			}
		}

		/// <summary>
		/// Each seat flag below follows one pattern: it is true only when the Position seat test
		/// passes and the hand-wide flag is also true. Otherwise it is false, including for any
		/// seat the test does not match. Example: Position in the big blind with Didcoldcall true
		/// gives false here, because IsSB fails first.
		/// </summary>
		public bool DidColdCallSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter reads the Position property rather than the field, so the seat comes
				// through the same accessor that serialization uses.
				if (Position.IsSB() && Didcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCallEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && Didcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCallMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && Didcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCallCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && Didcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCallBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && Didcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Opportunity flags split Couldcoldcall by seat the same way. Comparing DidColdCall* with
		/// CouldColdCall* for one seat gives a taken-versus-possible pair, since both use the same
		/// seat test.
		/// </summary>
		public bool CouldColdCallBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCallSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCallEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCallMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCallCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCallBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && Couldcoldcall)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits DidColdCallThreeBet by seat. Example: Position on the button with
		/// DidColdCallThreeBet true makes only DidColdCall3BetInBTN true among the five flags in
		/// this group.
		/// </summary>
		public bool DidColdCall3BetInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && DidColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall3BetInSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && DidColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall3BetInMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && DidColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall3BetInCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && DidColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall3BetInBTN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && DidColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Opportunity counterpart of the group above, built from CouldColdCallThreeBet with the
		/// same five seat tests.
		/// </summary>
		public bool CouldColdCall3BetInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && CouldColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall3BetInSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && CouldColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall3BetInMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && CouldColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall3BetInCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && CouldColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall3BetInBTN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && CouldColdCallThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits DidColdCallFourBet across the same five seats as the three-bet groups.
		/// </summary>
		public bool DidColdCall4BetInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && DidColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall4BetInSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && DidColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall4BetInMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && DidColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall4BetInCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && DidColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidColdCall4BetInBTN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && DidColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Opportunity counterpart for four-bet cold calls, built from CouldColdCallFourBet.
		/// </summary>
		public bool CouldColdCall4BetInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && CouldColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall4BetInSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && CouldColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall4BetInMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && CouldColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall4BetInCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && CouldColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldColdCall4BetInBTN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && CouldColdCallFourBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits DidVPIP across six seats. At most one of these is true for a hand, as long as the
		/// seat tests do not overlap for a single Position value.
		/// </summary>
		public bool VPIPBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		public bool VPIPSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		public bool VPIPEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		public bool VPIPMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		public bool VPIPCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		public bool VPIPBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && DidVPIP)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits DidThreeBet by seat; pair each flag with its CouldThreeBet variant below for a
		/// taken-versus-possible count.
		/// </summary>
		public bool DidThreeBetBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidThreeBetSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidThreeBetEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidThreeBetMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidThreeBetCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidThreeBetBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && DidThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Opportunity flags for three-betting, gated by CouldThreeBet and the same six seat tests
		/// as DidThreeBet.
		/// </summary>
		public bool CouldThreeBetBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldThreeBetSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldThreeBetEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldThreeBetMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldThreeBetCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldThreeBetBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && CouldThreeBet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits Didfourbet across six seats with the same short-circuit rule: the seat test runs
		/// first and the flag is read only if it passes.
		/// </summary>
		public bool DidFourBetBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidFourBetSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidFourBetEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidFourBetMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidFourBetCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool DidFourBetBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && Didfourbet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Opportunity flags for four-betting, built from Couldfourbet.
		/// </summary>
		public bool CouldFourBetBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBB() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldFourBetSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldFourBetEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldFourBetMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldFourBetCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		public bool CouldFourBetBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && Couldfourbet)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Splits LimpPossible across the five seats listed in this group.
		/// </summary>
		public bool LimpPossibleSB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsSB() && LimpPossible)
				{
					return true;
				}
				return false;
			}
		}

		public bool LimpPossibleEP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsEP() && LimpPossible)
				{
					return true;
				}
				return false;
			}
		}

		public bool LimpPossibleMP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsMP() && LimpPossible)
				{
					return true;
				}
				return false;
			}
		}

		public bool LimpPossibleCO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsCO() && LimpPossible)
				{
					return true;
				}
				return false;
			}
		}

		public bool LimpPossibleBN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (Position.IsBTN() && LimpPossible)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// AgressorPosition packs one position per street into 4-bit nibbles: bits 0 to 3 hold
		/// preflop, 4 to 7 hold flop, and 8 to 11 hold turn. Masking with 0xF keeps only the low
		/// nibble. Example: 0x2A5 gives 5 here, 10 for the flop and 2 for the turn. Each nibble is
		/// limited to 0 to 15, and the enum cast does not check that the number names a defined
		/// member.
		/// </summary>
		public EnumPosition PreflopAggressorPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (EnumPosition)(AgressorPosition & 0xF);
			}
		}

		public EnumPosition FlopAggressorPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shifting right by 4 moves the flop nibble into the low bits before masking. Any
				// bits above bit 11 never reach any of these three decoders.
				return (EnumPosition)((AgressorPosition >> 4) & 0xF);
			}
		}

		public EnumPosition TurnAggressorPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shift by 8 selects bits 8 to 11, the third nibble, for the turn.
				return (EnumPosition)((AgressorPosition >> 8) & 0xF);
			}
		}

		/// <summary>
		/// PreviousStreetAgressorRelativePosition uses the same nibble layout but is returned as a
		/// plain int from 0 to 15. The low nibble relates the preflop aggressor to the flop.
		/// Example: 0x312 yields 2 here, 1 for the flop-to-turn value and 3 for the turn-to-river
		/// value.
		/// </summary>
		public int PreflopAggressorFlopRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PreviousStreetAgressorRelativePosition & 0xF;
			}
		}

		public int FlopAggressorTurnRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Second nibble, bits 4 to 7: the flop aggressor's relative position on the turn.
				return (PreviousStreetAgressorRelativePosition >> 4) & 0xF;
			}
		}

		public int TurnAggressorRiverRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Third nibble, bits 8 to 11: the turn aggressor's relative position on the river.
				return (PreviousStreetAgressorRelativePosition >> 8) & 0xF;
			}
		}

		/// <summary>
		/// PostFlopFirstAgressorRelativePosition stores one nibble per postflop street: flop in
		/// bits 0 to 3, turn in bits 4 to 7 and river in bits 8 to 11. A packed value of 0 decodes
		/// to 0 for all three streets.
		/// </summary>
		public int FlopFirstAgressorRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PostFlopFirstAgressorRelativePosition & 0xF;
			}
		}

		public int TurnFirstAgressorRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shift by 4 then mask, reading the turn nibble with the same arithmetic as the
				// other second-nibble decoders.
				return (PostFlopFirstAgressorRelativePosition >> 4) & 0xF;
			}
		}

		public int RiverFirstAgressorRelativePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shift by 8 then mask gives the river nibble. Example: 0x140 yields 1 here, 4 for
				// the turn and 0 for the flop.
				return (PostFlopFirstAgressorRelativePosition >> 8) & 0xF;
			}
		}
	}
}
