/*
 * Counts middle-position hands where the player faces a raiser, and among them the hands flagged
 * DidVpip. Value exposes the ratio of the two counts. The counters are raised with Interlocked, so
 * concurrent calls to ProcessPlayerHand do not lose increments. MouseOverText starts with the same
 * encoded fragment, 259962, as StatMDRSRPFR.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMDRSRVPIP : StatBase {
		private int totalCount = 0;
		private int numberOfVpip = 0;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (playerhand.Position == PositionType.MiddlePosition &&
				playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser) {
				// This is counted before the DidVpip check, so every matching hand enters the
				// denominator. Unlike StatMDRSRPFR, CouldThreeBet plays no part here.
				Interlocked.Increment(ref totalCount);
				if (!playerhand.DidVpip)
					return;
				Interlocked.Increment(ref numberOfVpip);

			}

		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260114); } }
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260160); } }
		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260522); } }
		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.vsOneRaiser ; } }
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260564); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260578); } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(259962) + totalCount.ToString() + EncodedStrings.Get(260742) + numberOfVpip.ToString(); } }

		/// <summary>
		/// For example, 5 VPIP hands out of 20 gives 0.25. When no hand matched, it returns
		/// decimal.MinValue rather than dividing by zero.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (totalCount > 0) ? (((decimal)(numberOfVpip) ) * (decimal) (1.0M) / (decimal)totalCount) : decimal.MinValue; } }

		/// <summary>
		/// Returns the raw number of qualifying hands, boxed as an int.
		/// </summary>
		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return totalCount; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			// Returns a fresh instance whose counts start at zero.
			return new StatMDRSRVPIP();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMDRSRVPIP() {
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			}
		}
	}
