/*
 * Measures how often a middle-position player raises first in when the pot is unopened. Hands
 * where stack sizes make a raise impossible are excluded, so they do not dilute the rate. A
 * qualifying hand counts toward the total, and counts as a raise if the player's first preflop
 * action is "R". Value divides raises by hands. The counters are per instance and atomically
 * incremented.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMDUOPFR : StatBase
	{
		/// <summary>
		/// Unopened middle-position hands where a raise was possible.
		/// </summary>
		int _numHands = 0;
		/// <summary>
		/// Those hands where the first preflop action was a raise.
		/// </summary>
		int _numPfr = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand flagged NoPFRPossibleDueToStackSizes is skipped before counting, because the
			// player had no raise option.
			if (playerhand.Position != PositionType.MiddlePosition ||
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened ||
				playerhand.NoPFRPossibleDueToStackSizes)
			{
				return;
			}

			System.Threading.Interlocked.Increment(ref _numHands);

			// A leading "R" marks an opening raise; a limp followed by a raise, such as "CR", does
			// not count.
			if (playerhand.PreflopActionsString.StartsWith("R"))
			{
				System.Threading.Interlocked.Increment(ref _numPfr);
			}
		}
		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDUOpFR"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "middle position posi sb unopened open raise % percent"; } }		
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Unopened PFR"; } }
		public override StatCategories Category {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.PFR; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "AA"; } }		
		public override string HeaderMouseOverText  { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "unOpened PFR"; } }
		/// <summary>
		/// Tooltip shows the hand total and the raise total on separate lines.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Unopened Pot PFR %\n" + _numHands.ToString() + " Hands\n" + _numPfr.ToString(); } }

		/// <summary>
		/// For example, 6 raises from 24 hands gives 0.25. With an empty count it returns
		/// decimal.MinValue rather than dividing by zero.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands > 0 ? (decimal)_numPfr * 1.0M / (decimal)_numHands : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// A new instance starts with no hands counted.
			return new StatMDUOPFR();
		}
	}
}
