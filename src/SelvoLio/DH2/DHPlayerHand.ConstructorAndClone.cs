/*
 * Supplies the default constructor, the protobuf-tagged accessors numbered 72 to 81, a
 * position-to-index mapping and cloning for a partial player-hand record. The constructor seeds
 * the preflop fields with empty or undefined values. Clone gives a copy that does not share the
 * per-street info objects or the multi-run card array with the source.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Linq;

namespace SelvoLio.DH2
{
	public partial class DHPlayerHand
	{
		public DHPlayerHand()
		{
			preflopActions = String.Empty;
			firstRaiserPosition = EnumPosition.Undefined;
			ThreeBettorPosition = EnumPosition.Undefined;
			FourBettorPosition = EnumPosition.Undefined;
			// This is 3276, the same expression as the DefaultValue on AgressorPosition;
			// protobuf-net may skip writing a value equal to that default, so the constructor must
			// set it for the value to survive a round trip.
			agressorPosition = 12 * 256 + 12 * 17;
		}

		[ProtoMember(72)]

		public int NumberOfActivePlayersBitMask
		{
			get { return numberOfActivePlayersBitMask; }
			set { numberOfActivePlayersBitMask = value; }
		}

		[ProtoMember(73)]

		public double[] PreflopRaiseToOpponentRaiseRatio
		{
			get { return preflopRaiseToOpponentRaiseRatio; }
			set { preflopRaiseToOpponentRaiseRatio = value; }
		}

		[ProtoMember(74)]
		public bool IsHero
		{
			get { return isHero; }
			set { isHero = value; }
		}

		[ProtoMember(75)]
		public bool IsRelativePosition
		{
			get { return isRelativePosition; }
			set { isRelativePosition = value; }
		}

		[ProtoMember(76)]
		[DefaultValue(12 * 256 + 12 * 17)]
		public int AgressorPosition
		{
			get { return agressorPosition; }
			set { agressorPosition = value; }
		}

		[ProtoMember(77)]
		public int PreviousStreetAgressorRelativePosition
		{
			get { return previousStreetAgressorRelativePosition; }
			set { previousStreetAgressorRelativePosition = value; }
		}

		[ProtoMember(78)]
		public int PostFlopFirstAgressorRelativePosition
		{
			get { return postFlopFirstAgressorRelativePosition; }
			set { postFlopFirstAgressorRelativePosition = value; }
		}

		[ProtoMember(79)]
		public Tuple<long, EnumPosition>[] PreflopRaisesAmountInCentsByPositions
		{
			get { return preflopRaisesAmountInCentsByPositions; }
			set { preflopRaisesAmountInCentsByPositions = value; }
		}

		[ProtoMember(80)]
		public long BiggestOpponentStackSizeInCents
		{
			get { return biggestOpponentStackSizeInCents; }
			set { biggestOpponentStackSizeInCents = value; }
		}

		[ProtoMember(81)]
		public long HighestStraddleInCents
		{
			get { return highestStraddleInCents; }
			set { highestStraddleInCents = value; }
		}

		public int PositionToInt(EnumPosition position)
		{
			if(position == EnumPosition.STRDL)
			{
				return 2;
			}
			else
			{
				// STRDL is placed at index 2 and every other value above 1 moves up one to leave
				// that slot free: values 0 and 1 stay the same, while 2 becomes 3.
				return ((int)position > 1) ? ((int)position + 1) : (int)position;
			}
		}

		public Gametypes GameType
		{
			get { return gameType; }
			set { gameType = value; }
		}

		public string SessionCode
		{
			get { return sessionCode; }
			set { sessionCode = value; }
		}

		public string PlayerName
		{
			get { return playerName; }
			set { playerName = value; }
		}

		public decimal SumOfStackSOfAllPlayers
		{
			get { return sumOfStackSOfAllPlayers; }
			set { sumOfStackSOfAllPlayers = value; }
		}

		public DHPlayerHand Clone()
		{
			// MemberwiseClone copies references, so the arrays not reassigned below, such as
			// PreflopRaiseToOpponentRaiseRatio, stay shared with the source.
			var other = (DHPlayerHand)MemberwiseClone();
			other.FlopInfo = FlopInfo?.Clone();
			other.TurnInfo = TurnInfo?.Clone();
			other.RiverInfo = RiverInfo?.Clone();
			// ToArray builds a new array, but its elements are still the same ones as in the
			// source.
			other.CommunityCardsMultipleRun = CommunityCardsMultipleRun?.ToArray();
			other.GameType = GameType;
			other.SessionCode = SessionCode;
			return other;
		}
	}
}
