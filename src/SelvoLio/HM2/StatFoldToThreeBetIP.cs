/*
 * Counts preflop three-bets faced when the player is not in the small blind and the first
 * three-bettor was in the small or big blind, together with how many of those were folded.
 * ProcessPlayerHand filters each hand and updates the counters atomically. Value reports folds
 * over eligible hands. StatFoldToThreeBetOOP uses the exact negation of this filter, so for the
 * same hands the two eligible counts add up to StatFoldToThreeBet's.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToThreeBetIP : StatBase
	{
		private int foldCount;
		private int eligibleCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand qualifies only if it faced a three-bet, the player is not in the small blind,
			// and FirstThreebetPositionType is SmallBlind or BigBlind. For example, a button
			// player three-bet by the big blind qualifies, and a small-blind player three-bet by
			// the big blind does not.
			if (!playerhand.FacingPreflopThreeBet || playerhand.Position == PositionType.SmallBlind || (playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind))
			{
				return;
			}
			// Done before the fold test, so every qualifying hand is counted whether or not it was
			// folded.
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
				return "To Preflop Three-Bet IP - Fold %";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Three-Bet|Fold|In Position";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "StatFoldToThreeBetIP";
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
				return "0002";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "The percentage of hands they fold to a Preflop Three-Bet when in position";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string hoverText = "";
				hoverText = hoverText + "Fold Count: " + foldCount.ToString();
				return hoverText + "  Eligible Count: " + eligibleCount.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// decimal.MinValue (all bits of the 96-bit integer set, negative, scale 0) when
				// nothing qualified. Otherwise the 1.0 multiplier (10 at scale 1) makes this a
				// fraction: 4 folds of 10 gives 0.4.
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
			// The new instance has no counts, and this one's totals are not copied.
			return new StatFoldToThreeBetIP();
		}
	}
}
