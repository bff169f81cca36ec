/*
 * Counts the player's river reply in hands where a turn continuation bet was possible, the player
 * checked the turn with a one-character turn action string, and then faced a river bet. Of those
 * hands, the ones whose river action string starts with one of three resource prefixes count as
 * opportunities. The ones starting with the Get(4494) prefix also count as calls. Value reports
 * calls over opportunities, and both counters are shared and updated with Interlocked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCallAfterMissedTurnCBetIP : StatBase
	{
		private int opportunityCount;

		private int callCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// All four conditions must hold. A turn action string of any length other than 1
			// excludes the hand.
			if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length != 1 || !playerhand.RiverFacingBet)
			{
				return;
			}
			// A river action string that matches none of the three prefixes is not counted as an
			// opportunity, even though the hand passed the filter above.
			if (playerhand.RiverActionsString.StartsWith(StringResources.Get(4488)) || playerhand.RiverActionsString.StartsWith(StringResources.Get(4494)) || playerhand.RiverActionsString.StartsWith(StringResources.Get(4500)))
			{
				Interlocked.Increment(ref opportunityCount);
			}
			// The call check is separate from the opportunity check. Because Get(4494) is also one
			// of the three prefixes above, every counted call has also been counted as an
			// opportunity.
			if (!playerhand.RiverActionsString.StartsWith(StringResources.Get(4494)))
			{
				return;
			}
			Interlocked.Increment(ref callCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(306850);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(306900);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307198);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307270);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307284);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 2 calls in 8 opportunities gives 0.25. With zero opportunities it
				// returns decimal.MinValue as the no-data value.
				return (opportunityCount > 0) ? (((decimal)callCount * 1.0m) / (decimal)opportunityCount) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The same count that Value divides by.
				return opportunityCount;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRiverCallAfterMissedTurnCBetIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallAfterMissedTurnCBetIP()
		{
		}
	}
}
