/*
 * Measures how often a player four-bets when given the chance. Each hand with CouldFourBet adds an
 * opportunity, and a hand that also has DidFourBet adds a four-bet. Both counters are bumped with
 * Interlocked so concurrent threads can process hands into one instance, and Value divides them
 * into a fraction shown as a percentage.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFourBet : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.CouldFourBet)
			{
				return;
			}
			// The opportunity is counted first, and fourBets only moves in a call that has already
			// counted one, so fourBets can never exceed fourBetOpportunities.
			Interlocked.Increment(ref this.fourBetOpportunities);
			if (playerhand.DidFourBet)
			{
				Interlocked.Increment(ref this.fourBets);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4B";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4b iON sr";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4-bet";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.FourBetPlus;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "60";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Percentage of opportunities to 4-bet where hero did";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Example: 20 opportunities with 3 four-bets reads "20 opportunities:3".
				return "" + this.fourBetOpportunities.ToString() + " opportunities:" + this.fourBets.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 3 four-bets in 20 opportunities gives 0.15. Zero opportunities returns
				// decimal.MinValue in place of a division by zero.
				return (this.fourBetOpportunities > 0) ? ((decimal)this.fourBets * 1.0m / (decimal)this.fourBetOpportunities) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fourBetOpportunities;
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
			// Returns a fresh instance with both counters at zero, not a copy of the current
			// tallies.
			return new StatFourBet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFourBet()
		{
		}

		private int fourBetOpportunities;

		private int fourBets;
	}
}
