/*
 * Uses the same counting pattern for middle-position hands where the action is unopened when it
 * reaches the player. totalCount takes every such hand, numberOfVpip takes those with DidVpip, and
 * Value is their ratio. Category is General rather than vsOneRaiser. UserStatname and
 * NumericalSortKey1 are not overridden, so those come from StatBase.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMDUOVPIP : StatBase {
		private int totalCount = 0;
		private int numberOfVpip = 0;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (playerhand.Position == PositionType.MiddlePosition &&
				playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened) {
				// Incremented before the DidVpip check, so a hand without VPIP still counts as an
				// opportunity.
				Interlocked.Increment(ref totalCount);
				if (!playerhand.DidVpip)
					return;
				Interlocked.Increment(ref numberOfVpip);

			}

		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260826); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(260858); } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261070) + totalCount.ToString() + EncodedStrings.Get(261138) + numberOfVpip.ToString(); } }

		/// <summary>
		/// For example, 7 of 28 hands gives 0.25. When no hand has matched yet, it returns
		/// decimal.MinValue.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (totalCount > 0) ? (((decimal)(numberOfVpip) ) * (decimal) (1.0M) / (decimal)totalCount) : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return totalCount; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.General ; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261220); } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			// The clone starts from zero, not from this instance's counts.
			return new StatMDUOVPIP();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMDUOVPIP() {
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			}
		}
	}
