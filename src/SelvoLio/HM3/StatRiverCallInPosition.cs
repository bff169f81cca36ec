/*
 * Counts the river bets the player faced without having checked the river, and how many of those
 * bets were called, then reports the called fraction. Each hand may increment facingBetCount and
 * then callCount through Interlocked, and the tooltip shows both raw counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCallInPosition : StatBase
	{
		private int facingBetCount;

		private int callCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand in which the player checked the river is excluded even if a bet followed.
			// Only hands without a river check that faced a bet are counted.
			if (playerhand.CheckRiver || !playerhand.RiverFacingBet)
			{
				return;
			}
			// Counted before the call test, so a hand where the bet was not called still enlarges
			// the denominator.
			Interlocked.Increment(ref facingBetCount);
			if (!playerhand.RiverFacingBetCall)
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
				return StringResources.Get(307930);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307976);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308138);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308168);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308178);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Bets faced come first and calls second, each following its own resource string.
				return StringResources.Get(308282) + facingBetCount + StringResources.Get(308326) + callCount;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 5 calls out of 20 bets faced gives 0.25. With no bets faced it
				// returns decimal.MinValue.
				return (facingBetCount > 0) ? (((decimal)callCount * 1.0m) / (decimal)facingBetCount) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return facingBetCount;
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
			return new StatRiverCallInPosition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallInPosition()
		{
		}
	}
}
