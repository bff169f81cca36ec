/*
 * Sums AccurateRakeAmount times 10 over cash hands from site id 19. The same compare-and-swap loop
 * as in StatMergeTourneyVPP adds to the double shared across threads. Unlike the tournament
 * version, no per-key tracker is kept, so every processed cash hand contributes. Value reports the
 * total, or double.MinValue while the total is not positive, and CashTourneyFilter restricts the
 * stat to cash hands.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMergeVPP : StatBase {
		/// <summary>
		/// Running total in units of rake times 10: a rake of 0.35 adds about 3.5.
		/// </summary>
		private double VPP = 0.0;
		double previous = 0;


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			// Hands from any other site return before any state changes.
			if (playerhand.PokerSite != 19) 
				return;


			previous = 0;
			// Tournament hands leave VPP unchanged.
			if(playerhand.IsTournament)
				return;



			if (playerhand.AccurateRakeAmount > 0.0M)
				previous = (double)playerhand.AccurateRakeAmount * (double)10;

			double initial,computed;
			// AccurateRakeAmount is added without a sign check. A zero rake adds 0, and a negative
			// rake would lower the total. The decimal is converted to double before the multiply.
			do {
				initial = VPP;
				computed = initial + (double)((double)playerhand.AccurateRakeAmount * (double)10);
			} while (initial != Interlocked.CompareExchange(ref VPP,computed,initial));
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261510); } }
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261532); } }
		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261572); } }
		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.WinningsAndRake ; } }
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(245316); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261600); } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261642) + VPP + EncodedStrings.Get(245388); } }

		/// <summary>
		/// Returns double.MinValue whenever the total is zero or below, for example before any site
		/// 19 cash hand has been processed.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (VPP > 0) ? VPP: double.MinValue; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Sum; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Decimal; } }

		public override StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCashTourneyFilter.CashOnly; } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			return new StatMergeVPP();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMergeVPP() {
			// VPP starts at 0.0 from its field initializer, so a Clone begins with an empty total.
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			}
		}
	}
