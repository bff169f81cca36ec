/*
 * Counts hands where the player sits in the big blind facing a steal first raised from the small
 * blind by a raiser whose key is in PokerManager.Instance.CurrentPlayer, and how many of those
 * hands were folded. ProcessPlayerHand is called once per hand and updates the two counters
 * atomically. Value, Denominator and MouseOverText then read the counters. Clone gives a fresh
 * instance with both counts at zero, so each copy collects its own totals.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
	public class StatFoldToStealInBBFromSBHero : StatBase
	{
		/// <summary>
		/// Hands folded to the qualifying steal. It can never exceed eligibleCount, because it is
		/// only incremented after eligibleCount has been.
		/// </summary>
		private int foldCount;
		private int eligibleCount;

		/// <summary>
		/// The CurrentPlayer membership test is applied to the first raiser's name, not to the
		/// player this hand belongs to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// All four conditions must hold before the hand counts. The raiser key is built as
			// name + "_" + site, so it must match the format stored in CurrentPlayer exactly, or
			// no hand ever qualifies.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind || !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()))
			{
				return;
			}
			// Interlocked keeps concurrent calls from losing increments. Every qualifying hand
			// enters the denominator here, before the fold check.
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
				return "Fold % To Steal In BB From SB";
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
				return "StatFoldToStealInBBFromSBHero";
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
				return "The percentage of the time the hero is in the BB when facing a preflop steal indirectly from the SB that they fold (using a raiser filter)";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For 3 folds of 12 eligible hands this yields "Fold Count: 3  Eligible Count:
				// 12", with two spaces between the parts.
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
				// With no eligible hands this returns decimal.MinValue (all three 32-bit parts
				// set, negative, scale 0) instead of dividing by zero. Otherwise the multiplier is
				// 10 at scale 1, which is 1.0, so the result is a fraction: 3 folds of 12 gives
				// 0.25.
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

		/// <summary>
		/// Counters are not copied; the clone starts from zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatFoldToStealInBBFromSBHero();
		}
	}
}
