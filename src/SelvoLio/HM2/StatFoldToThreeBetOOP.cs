/*
 * Counts preflop three-bets faced out of position, meaning the player is in the small blind or the
 * first three-bettor was outside both blinds, along with how many were folded. ProcessPlayerHand
 * rejects hands that fail this test, then increments eligibleCount and, on a fold, foldCount.
 * Value gives the fold fraction. The condition is the negation of the IP variant's, so each hand
 * facing a three-bet lands in exactly one of the two stats.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToThreeBetOOP : StatBase
	{
		private int foldCount;
		private int eligibleCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand is skipped if it faced no three-bet, or if the player is outside the small
			// blind and the three-bettor was a blind. A small-blind player always qualifies when
			// facing a three-bet, and so does a cutoff player three-bet by the button.
			if (!playerhand.FacingPreflopThreeBet || (playerhand.Position != PositionType.SmallBlind && (playerhand.FirstThreebetPositionType == (short)PositionType.SmallBlind || playerhand.FirstThreebetPositionType == (short)PositionType.BigBlind)))
			{
				return;
			}
			// Atomic, and reached before the fold flag is read, so foldCount cannot outrun
			// eligibleCount.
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
				return "To Preflop Three-Bet OOP - Fold %";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Three-Bet|Fold|Out Of Position";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "StatFoldToThreeBetOOP";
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
				return "0003";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "The percentage of hands they fold to a Preflop Three-Bet when out of position";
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
				// Returns decimal.MinValue (all parts set, negative, scale 0) for an empty sample.
				// Otherwise the 10-at-scale-1 multiplier is 1.0, so 1 fold of 4 yields 0.25.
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
			// Counters start at zero in the clone.
			return new StatFoldToThreeBetOOP();
		}
	}
}
