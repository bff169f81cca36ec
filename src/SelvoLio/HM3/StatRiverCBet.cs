/*
 * Counts the hands in which a river continuation bet was possible and the hands in which it was
 * made, and reports made over possible as a percentage. ProcessPlayerHand is called once per hand
 * and updates two shared counters through Interlocked, so increments are not lost if several
 * threads call it at once. Value, Denominator and MouseOverText read those counters afterwards.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCBet : StatBase
	{
		/// <summary>
		/// Hands in which the bet was possible. This is the denominator, and it is never below
		/// betCount because betCount only rises after this counter has.
		/// </summary>
		private int opportunityCount;

		private int betCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.RiverContinuationBetPossible)
			{
				return;
			}
			// Counted before the test for whether the bet was made, so a missed chance still
			// enlarges the denominator.
			Interlocked.Increment(ref opportunityCount);
			if (!playerhand.RiverContinuationBetMade)
			{
				return;
			}
			Interlocked.Increment(ref betCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309500);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309526);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309772);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.ContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309798);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309808);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The raw counts, chances first and then bets, are placed between two resource
				// strings.
				return StringResources.Get(309944) + opportunityCount + StringResources.Get(310002) + betCount;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the ratio as a fraction: for example, 3 bets in 12 chances gives 0.25.
				// With no chances it returns decimal.MinValue instead of dividing by zero.
				return (opportunityCount > 0) ? (((decimal)betCount * 1.0m) / (decimal)opportunityCount) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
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
			// Starts a fresh instance with zeroed counters rather than copying this one's totals.
			return new StatRiverCBet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCBet()
		{
		}
	}
}
