/*
 * Counts middle-position hands where the player faces a raiser and could three-bet, and how many
 * of those have a preflop action string starting with a fixed encoded prefix. Value reports the
 * second count as a fraction of the first. ProcessPlayerHand updates both counters with
 * Interlocked increments, so hands may be fed from several threads. Value, MouseOverText and
 * Denominator read the counters afterwards. Display strings are looked up by number through
 * EncodedStrings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMDRSRPFR : StatBase {
		/// <summary>
		/// Hands that pass the position, facing-raiser and could-three-bet test; this is the
		/// denominator of Value.
		/// </summary>
		private int totalCount = 0;
		/// <summary>
		/// Qualifying hands whose action string also passes the prefix check, so it never exceeds
		/// totalCount.
		/// </summary>
		private int numberOfPfr = 0;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (playerhand.Position == PositionType.MiddlePosition &&
				playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser &&
				playerhand.CouldThreeBet)
				 {
				// The denominator is counted before the prefix check, so a qualifying hand stays
				// an opportunity even when the early return skips numberOfPfr.
				Interlocked.Increment(ref totalCount);
				if (!playerhand.PreFlopActionsString.StartsWith(EncodedStrings.Get(4500)))
					return;
				Interlocked.Increment(ref numberOfPfr);

			}

		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259414); } }
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259458); } }
		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259784); } }
		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.vsOneRaiser ; } }
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259822); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259836); } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259962) + totalCount.ToString() + EncodedStrings.Get(260032) + numberOfPfr.ToString(); } }

		/// <summary>
		/// Returns a fraction from 0 to 1: 3 of 12 qualifying hands gives 0.25. With no qualifying
		/// hands it returns decimal.MinValue instead of dividing by zero, and the multiply by 1.0M
		/// leaves the value unchanged.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (totalCount > 0) ? (((decimal)(numberOfPfr) ) * (decimal) (1.0M) / (decimal)totalCount) : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return totalCount; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			// The new instance starts with both counters at zero, so accumulated totals are not
			// carried over.
			return new StatMDRSRPFR();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMDRSRPFR() {
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			}
		}
	}
