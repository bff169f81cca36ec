using HandEvaluator;
using LeakBusterCommon;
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
			Ud195y4EqSJ = String.Empty;
			d489Z9JK9Yx = EnumPosition.Undefined;
			sPB9ZkmA3cy = EnumPosition.Undefined;
			UEd9ZRwB1yl = EnumPosition.Undefined;
			// This stores 12 * 256 + 12 * 17 = 3072 + 204 = 3276 as the starting aggressor
			// position.
			ORq9ZsQZ9yF = 12 * 256 + 12 * 17;
		}

		/// <summary>
		/// Protobuf tags 72 to 81 identify these fields in stored binary data, so renumbering or
		/// reusing a tag breaks reading data already saved.
		/// </summary>
		[ProtoMember(72)]

		public int NumberOfActivePlayersBitMask
		{
			get { return GR29Zx1ftoe; }
			set { GR29Zx1ftoe = value; }
		}

		[ProtoMember(73)]

		public double[] PreflopRaiseToOpponentRaiseRatio
		{
			get { return Xqp9ZmdBeWA; }
			set { Xqp9ZmdBeWA = value; }
		}

		[ProtoMember(74)]
		public bool IsHero
		{
			get { return rl79Zhus5ih; }
			set { rl79Zhus5ih = value; }
		}

		[ProtoMember(75)]
		public bool IsRelativePosition
		{
			get { return xKR9Zy18uvN; }
			set { xKR9Zy18uvN = value; }
		}

		[ProtoMember(76)]
		[DefaultValue(402653184)]
		public int AgressorPosition
		{
			get { return ORq9ZsQZ9yF; }
			set { ORq9ZsQZ9yF = value; }
		}

		[ProtoMember(77)]
		public int PreviousStreetAgressorRelativePosition
		{
			get { return gWt9ZODgQss; }
			set { gWt9ZODgQss = value; }
		}

		[ProtoMember(78)]
		public int PostFlopFirstAgressorRelativePosition
		{
			get { return IU79ZHIOZYp; }
			set { IU79ZHIOZYp = value; }
		}

		[ProtoMember(79)]
		public Tuple<long, EnumPosition>[] PreflopRaisesAmountInCentsByPositions
		{
			get { return scB9ZzPba0P; }
			set { scB9ZzPba0P = value; }
		}

		[ProtoMember(80)]
		public long BiggestOpponentStackSizeInCents
		{
			get { return K9X9e8TWDLb; }
			set { K9X9e8TWDLb = value; }
		}

		[ProtoMember(81)]
		public long HighestStraddleInCents
		{
			get { return txn9e9uWtxC; }
			set { txn9e9uWtxC = value; }
		}

		/// <summary>
		/// STRDL always maps to 2. Other positions above 1 move up by one to leave 2 free for it,
		/// so 0 -&gt; 0, 1 -&gt; 1, 2 -&gt; 3 and 5 -&gt; 6.
		/// </summary>
		public static int PositionToInt(EnumPosition position)
		{
			if(position == EnumPosition.STRDL)
			{
				return 2;
			}
			else
			{
				return ((int)position > 1) ? ((int)position + 1) : (int)position;
			}
		}

		public Gametypes GameType
		{
			get { return fJ39eka8U8p; }
			set { fJ39eka8U8p = value; }
		}

		public string SessionCode
		{
			get { return oUo9eRwT9lg; }
			set { oUo9eRwT9lg = value; }
		}

		public string PlayerName
		{
			get { return dkN9eFk2llb; }
			set { dkN9eFk2llb = value; }
		}

		public decimal SumOfStackSOfAllPlayers
		{
			get { return UYE9eJrda3u; }
			set { UYE9eJrda3u = value; }
		}

		/// <summary>
		/// The street infos and the multiple-run card array are copied so that edits to the copy
		/// don't reach this hand. Other arrays stay shared, because MemberwiseClone copies only
		/// their references.
		/// </summary>
		public DHPlayerHand Clone()
		{
			var other = (DHPlayerHand)MemberwiseClone();
			other.FlopInfo = FlopInfo?.Clone();
			other.TurnInfo = TurnInfo?.Clone();
			other.RiverInfo = RiverInfo?.Clone();
			other.CommunityCardsMultipleRun = CommunityCardsMultipleRun?.ToArray();
			other.GameType = GameType;
			other.SessionCode = SessionCode;
			return other;
		}
	}
}
