/*
 * Sums a per-tournament amount for site id 19. Each tournament number contributes RakeInCents / 10
 * once, however many of its hands are processed. A ConcurrentDictionary records which tournaments
 * have already been counted. A compare-and-swap loop adds to the shared double total, because
 * Interlocked offers no Add for double. The sum is aggregated as Sum and limited to tournament
 * hands through CashTourneyFilter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;
using System.Collections.Concurrent;

namespace SelvoLio.HM3 {
	public class StatMergeTourneyVPP : StatBase {
		/// <summary>
		/// Keys are tournament numbers. Only the presence of a key matters; the bool value is never
		/// read.
		/// </summary>
		ConcurrentDictionary<string, bool> tournamentHandTracker; // tournament# -> true. program ensures each tournament adds its rake only once.
		private double VPP = 0.0;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			// TryAdd is last in the && chain, so it runs only for site 19 tournament hands that
			// carry TournamentData. Across threads, exactly one caller adding a given number gets
			// true.
			if (playerhand.PokerSite == 19 && playerhand.IsTournament
				&& playerhand.TournamentData != null 
				// add to dictionary - if the key exists then the bool below will not get executed....
				&& tournamentHandTracker.TryAdd(playerhand.TournamentData.TournamentNumber,true) ) {
				// add rake.
				double initial, computed;
				// Reads VPP and computes the new sum, then stores it only if VPP still holds the
				// value read. If another thread changed VPP in between, CompareExchange returns
				// that newer value and the loop retries. For example, RakeInCents 250 adds 25.0.
				do {
					initial = VPP;
					computed = initial + ((double)playerhand.TournamentData.RakeInCents) / 10.0;
				} while (initial != Interlocked.CompareExchange(ref VPP,computed,initial));
			}
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261510); } }
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261532); } }
		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261572); } }
		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.WinningsAndRake ; } }
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(245316); } }

		public override string HeaderMouseOverText {  [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261600); } }

		/// <summary>
		/// The expression equals VPP divided by ten, up to floating-point rounding, so a total of
		/// 25.0 shows as about 2.5.
		/// </summary>
		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return EncodedStrings.Get(261642) + (.01 * VPP * 10) + EncodedStrings.Get(245388); } }

		/// <summary>
		/// Returns the raw sum boxed as a double. The result is 0.0 when nothing was added, whereas
		/// StatMergeVPP returns double.MinValue in that case.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return VPP; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Sum; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Decimal; } }

		public override StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCashTourneyFilter.TourneyOnly; } }



		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			return new StatMergeTourneyVPP();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMergeTourneyVPP() {
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// Clone goes through this constructor, so every clone starts with an empty tracker and
			// a zero sum.
			tournamentHandTracker = new ConcurrentDictionary<string, bool>();
			}
		}
	}
