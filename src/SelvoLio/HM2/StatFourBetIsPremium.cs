/*
 * Measures what share of a player's four-bets came with a premium holding. Hands with readable
 * hole cards and a four-bet add to fourBetHands. Those whose card string is exactly "AA", "KK" or
 * "QQ", or begins with a lowercase "q", also add to fourBetPremiums. Both counters use Interlocked
 * so hands can be processed concurrently, and Value divides them.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFourBetIsPremium : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim()) || !playerhand.DidFourBet)
			{
				return;
			}
			Interlocked.Increment(ref this.fourBetHands);
			// The pair tests use exact equality, unlike the Contains check in StatFourBetIsAA, so
			// a card string with extra characters is tested only by the StartsWith check for a
			// leading lowercase "q". A hand that fails all four tests has already been counted, so
			// it raises only the denominator.
			if (!(playerhand.HoleCardString == "AA") && !(playerhand.HoleCardString == "KK") && !(playerhand.HoleCardString == "QQ") && !playerhand.HoleCardString.StartsWith("q"))
			{
				return;
			}
			Interlocked.Increment(ref this.fourBetPremiums);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4BisP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4bisp iON sr";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4-bet is Premium";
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
				return "Percentage of hands 4-bet with Prem Hands: AA, KK, QQ, QJs";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Example: 8 four-bet hands with 3 premiums reads "4BisAs8 with Prem:3".
				return "4BisAs" + this.fourBetHands.ToString() + " with Prem:" + this.fourBetPremiums.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 3 premiums out of 8 four-bets gives 0.375. With no four-bet hands the getter
				// returns decimal.MinValue.
				return (this.fourBetHands > 0) ? ((decimal)this.fourBetPremiums * 1.0m / (decimal)this.fourBetHands) : decimal.MinValue;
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
			// Returns a fresh instance with zeroed counters.
			return new StatFourBetIsPremium();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFourBetIsPremium()
		{
		}

		private int fourBetHands;

		private int fourBetPremiums;
	}
}
