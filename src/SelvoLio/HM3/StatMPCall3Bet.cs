/*
 * Counts middle-position hands in which the player faces a preflop three-bet, and how many of
 * those the player called. Value reports calls divided by opportunities. Both counters use
 * Interlocked increments so concurrent ProcessPlayerHand calls do not lose updates, and the totals
 * are read later through Value, Denominator and MouseOverText. The category is vsThreeBet.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMPCall3Bet : StatBase {
		private int totalCount = 0;
		private int numberOfCalls = 0;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (playerhand.Position == PositionType.MiddlePosition &&
				 playerhand.FacingPreFlopThreeBet ) {
				// FacingPreFlopThreeBet alone decides the denominator, while CalledPreFlopThreeBet
				// only affects numberOfCalls.
				Interlocked.Increment(ref totalCount);
				if (!playerhand.CalledPreFlopThreeBet)
					return;
				Interlocked.Increment(ref numberOfCalls);

			}

		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261668); } }
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261702); } }
		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261934); } }
		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.vsThreeBet ; } }
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261962); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261972); } }

		/// <summary>
		/// Joins two encoded fragments with the opportunity count first and the call count second.
		/// </summary>
		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(262074) + totalCount.ToString() + EncodedStrings.Get(262120) + numberOfCalls.ToString(); } }

		/// <summary>
		/// For example, 4 calls out of 10 three-bets faced gives 0.4. When totalCount is 0, it
		/// returns decimal.MinValue.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (totalCount > 0) ? (((decimal)(numberOfCalls) ) * (decimal) (1.0M) / (decimal)totalCount) : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return totalCount; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			// Returns a new instance with zeroed counters.
			return new StatMPCall3Bet();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPCall3Bet() {
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			}
		}
	}
