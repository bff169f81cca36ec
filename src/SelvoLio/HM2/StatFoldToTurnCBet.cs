/*
 * Counts hands in which the player faced a turn continuation bet, and how many of them the player
 * folded. ProcessPlayerHand adds to eligibleCount for each such hand, and to foldCount only when
 * FoldedToTurnContinuationBet is also set. Value divides the two counts, and Denominator exposes
 * the eligible total.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToTurnCBet : StatBase
	{
		/// <summary>
		/// Declared before foldCount, and MouseOverText lists the counts in that same order.
		/// </summary>
		private int eligibleCount;
		private int foldCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.FacingTurnContinuationBet)
			{
				return;
			}
			// Atomic increment, placed before the fold check so that non-folded hands are also in
			// the denominator.
			Interlocked.Increment(ref eligibleCount);
			if (!playerhand.FoldedToTurnContinuationBet)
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
				return "To Turn Continuation Bet - Fold %";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "c-bet|Turn|Fold";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "StatFoldToTurnCBet";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "0005";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "The percentage of hands they fold to a Turn Continuation Bet";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string hoverText = "";
				hoverText = hoverText + "Eligible Count: " + eligibleCount.ToString();
				// Eligible comes first here, for example "Eligible Count: 6  Fold Count: 3".
				return hoverText + "  Fold Count: " + foldCount.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Zero eligible hands gives decimal.MinValue (lo, mid and hi all set, negative,
				// scale 0). Otherwise the multiplier is 10 at scale 1, which is 1.0, so 3 folds of
				// 6 gives 0.5.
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
			// Produces an empty instance; accumulated counts are not copied.
			return new StatFoldToTurnCBet();
		}
	}
}
