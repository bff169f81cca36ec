/*
 * Measures how often a player calls a river bet after checking the turn when a turn continuation
 * bet was possible. ProcessPlayerHand filters each hand and then classifies the first river action
 * by prefix into the two counters, using Interlocked so concurrent processing keeps exact counts.
 * Value gives calls divided by counted river responses, and Clone returns an empty instance.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverCallAfterMissedTurnCBetIP : StatBase
	{
		private int facingBetCount;
		private int callCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// TurnActionsString.Length == 1 requires the check to be the player's only recorded
			// turn action. This excludes, for example, check-call or check-raise lines, which add
			// more characters.
			if (playerhand.TurnContinuationBetPossible && playerhand.CheckTurn && playerhand.TurnActionsString.Length == 1 && playerhand.RiverFacingBet)
			{
				// Only river lines starting with one of these three looked-up prefixes enter the
				// denominator. A qualifying hand whose river line starts otherwise is counted
				// nowhere.
				if (playerhand.RiverActionsString.StartsWith(ProtectedStrings.Get(4488)) || playerhand.RiverActionsString.StartsWith(ProtectedStrings.Get(4494)) || playerhand.RiverActionsString.StartsWith(ProtectedStrings.Get(4500)))
					Interlocked.Increment(ref this.facingBetCount);
				// The call prefix is the second of the three prefixes above, so every counted call
				// is also in facingBetCount and Value stays between 0 and 1. For example, 5
				// qualifying hands with 4 matching prefixes, 2 of them calls, gives 0.5.
				if (playerhand.RiverActionsString.StartsWith(ProtectedStrings.Get(4494)))
					Interlocked.Increment(ref this.callCount);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306850); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306900); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307198); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307270); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307284); }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ""; }
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// decimal.MinValue means no counted river response yet.
				return this.facingBetCount > 0 ? this.callCount * 1.0m / this.facingBetCount : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.facingBetCount; }
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; }
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRiverCallAfterMissedTurnCBetIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallAfterMissedTurnCBetIP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
