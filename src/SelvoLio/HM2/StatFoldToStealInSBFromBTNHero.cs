/*
 * Tracks how often the player in the small blind folds when facing a steal first raised from the
 * button by a raiser listed in PokerManager.Instance.CurrentPlayer. Each ProcessPlayerHand call
 * either rejects the hand or adds it to eligibleCount, and also to foldCount if the steal was
 * folded. Value turns the two counters into a fraction, and Denominator exposes the eligible
 * total. Clone returns an empty instance rather than a copy of the counts.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToStealInSBFromBTNHero : StatBase
	{
		/// <summary>
		/// It can only rise after eligibleCount has risen for the same hand, so foldCount stays
		/// less than or equal to eligibleCount.
		/// </summary>
		private int foldCount;
		private int eligibleCount;

		/// <summary>
		/// FirstRaiserPositionType is a short, so the enum is cast to short before it is compared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The raiser key format name + "_" + site must match what CurrentPlayer holds, or this
			// check filters out every hand.
			if (playerhand.Position != PositionType.SmallBlind || !playerhand.FacingSteal || playerhand.FirstRaiserPositionType != (short)PositionType.Button || !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()))
			{
				return;
			}
			// Incremented atomically and before the fold test, so folded and non-folded qualifying
			// hands both count toward the denominator.
			Interlocked.Increment(ref eligibleCount);
			if (!playerhand.FacingStealFolded)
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
				return "Fold % To Steal In SB From BTN";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "folds|blinds|BB|SB";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "StatFoldToStealInSBFromBTNHero";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsSteal;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "0001";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "The percentage of the time the hero is in the SB when facing a preflop steal directly from the BTN that they fold (using a raiser filter)";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string hoverText = "";
				hoverText = hoverText + "Fold Count: " + foldCount.ToString();
				// Example output: "Fold Count: 5  Eligible Count: 20".
				return hoverText + "  Eligible Count: " + eligibleCount.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// decimal.MinValue (all parts set, negative, scale 0) is returned when
				// eligibleCount is zero or below, which avoids a division by zero. The multiplier
				// 10 at scale 1 equals 1.0, so 5 folds of 20 yields 0.25, not 25.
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
			// A fresh instance with zeroed counters; the current counts are not carried over.
			return new StatFoldToStealInSBFromBTNHero();
		}
	}
}
