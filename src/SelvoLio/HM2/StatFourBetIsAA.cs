/*
 * Measures what share of a player's four-bets were made holding a pair of aces. Only hands with
 * known hole cards and a four-bet are counted: the total goes in fourBetHands and the ace hands in
 * fourBetAces. Both counters are updated with Interlocked for concurrent processing, and Value
 * turns them into a fraction.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFourBetIsAA : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The string is trimmed before the emptiness test, so a whitespace-only card string
			// counts as unknown cards; HoleCardString must be non-null here because Trim is called
			// on it.
			if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim()) || !playerhand.DidFourBet)
			{
				return;
			}
			Interlocked.Increment(ref this.fourBetHands);
			// Contains matches "AA" anywhere in the card string, not only a string that is exactly
			// "AA".
			if (playerhand.HoleCardString.Contains("AA"))
			{
				Interlocked.Increment(ref this.fourBetAces);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4BisA";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4bisa iON sr";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4-bet is AA";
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
				return "Percentage of hands 4-bet with AA";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Example: 10 four-bet hands with 2 of them aces reads "4BisAs10 with 4bAAs:2".
				return "4BisAs" + this.fourBetHands.ToString() + " with 4bAAs:" + this.fourBetAces.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 2 ace hands out of 10 four-bets gives 0.2. With no four-bet hands the getter
				// returns decimal.MinValue.
				return (this.fourBetHands > 0) ? ((decimal)this.fourBetAces * 1.0m / (decimal)this.fourBetHands) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fourBetHands;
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
			// The new instance starts at zero; this instance's counts are not copied.
			return new StatFourBetIsAA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFourBetIsAA()
		{
		}

		private int fourBetHands;

		private int fourBetAces;
	}
}
