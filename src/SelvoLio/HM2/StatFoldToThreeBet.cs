/*
 * Measures how often the player folds when facing a preflop three-bet, with no position or raiser
 * filter. ProcessPlayerHand counts each hand flagged FacingPreflopThreeBet as eligible, and counts
 * it as a fold too if FoldedToPreflopThreeBet is set. The IP and OOP variants split these same
 * hands between them, since their conditions are complements within this set.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToThreeBet : StatBase
	{
		private int foldCount;
		private int eligibleCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a three-bet to face are ignored completely and touch neither counter.
			if (!playerhand.FacingPreflopThreeBet)
			{
				return;
			}
			// Atomic increment, done before the fold check, so the denominator includes every
			// three-bet faced.
			Interlocked.Increment(ref eligibleCount);
			if (!playerhand.FoldedToPreflopThreeBet)
			{
				return;
			}
			Interlocked.Increment(ref foldCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "To Preflop Three-Bet - Fold %";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Three-Bet|Fold";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "StatFoldToThreeBet";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsThreeBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "0000";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "The percentage of hands they fold to a Preflop Three-Bet";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string hoverText = "";
				hoverText = hoverText + "Fold Count: " + foldCount.ToString();
				// Lists fold count first, for example "Fold Count: 2  Eligible Count: 8".
				return hoverText + "  Eligible Count: " + eligibleCount.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Zero eligible hands gives decimal.MinValue (lo, mid and hi all set, negative
				// sign, scale 0). Otherwise foldCount × 1.0 / eligibleCount, since the constructed
				// multiplier is 10 at scale 1; 2 folds of 8 gives 0.25.
				return ((eligibleCount <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)foldCount * new decimal(10, 0, 0, false, 1) / (decimal)eligibleCount));
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return eligibleCount;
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
			// Returns an instance with both counters at zero.
			return new StatFoldToThreeBet();
		}
	}
}
