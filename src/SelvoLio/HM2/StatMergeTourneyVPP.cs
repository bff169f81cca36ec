/*
 * Adds up a rake-derived total for tournament hands, counting each tournament once no matter how
 * many of its hands arrive. ProcessPlayerHand accepts only tourney hands from PokerSite 19 that
 * carry TourneyData. It records the tournament number in a concurrent dictionary and adds
 * RakeInCents / 10 to a running double. Because Interlocked has no add for doubles, the sum is
 * updated with a compare-exchange retry loop. Each instance, including one made by Clone, gets its
 * own dictionary through the constructor.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMergeTourneyVPP : StatBase
	{
		/// <summary>
		/// Tournament numbers already added; only TryAdd's success matters, and the stored bool is
		/// never read.
		/// </summary>
		ConcurrentDictionary<string, bool> _handsProcessed;

		/// <summary>
		/// Running sum of RakeInCents / 10 over distinct tournaments.
		/// </summary>
		double _totalVPP = 0.0;

		/// <summary>
		/// The null check on TourneyData comes before TryAdd, so TournamentNumber is never read
		/// from a null TourneyData. When TryAdd fails, a later hand from an already counted
		/// tournament returns without adding its rake a second time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Merge only
			if (playerhand.PokerSite != 19 ||
				!playerhand.IsTourney ||
				playerhand.TourneyData == null ||
				!_handsProcessed.TryAdd(playerhand.TourneyData.TournamentNumber, true))
			{
				return;
			}
			double initialValue, computedValue;

			// Reads the current total, computes the new one, and swaps it in only if no other
			// thread changed it in the meantime. Otherwise the loop reads again and retries, so no
			// concurrent addition is lost.
			do
			{
				initialValue = _totalVPP;
				// For example, RakeInCents of 250 adds 25.0 to the total.
				computedValue = initialValue + (playerhand.TourneyData.RakeInCents / 10.0);
			} while (initialValue != System.Threading.Interlocked.CompareExchange(ref _totalVPP, computedValue, initialValue));
		}

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MergeTourneyVPP"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "merge tourney vpp vpps rake fee"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Merge Tourney VPPs"; } }
		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.WinningsAndRake; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "M"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MERGE TOURNEY VPPs"; } }
		/// <summary>
		/// Multiplying by 0.01 and by 10 undoes the earlier division by 10 and scales cents by a
		/// hundredth: a total of 25.0 displays as "$2.5".
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Merge Tourney VPPs: $" + 0.01 * _totalVPP * 10.0; } }

		/// <summary>
		/// Returns the raw double sum, which is 0.0 when nothing has been added; there is no
		/// no-data marker here.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _totalVPP; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Sum; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Decimal; } }
		/// <summary>
		/// Restricts the stat to tournament play, matching the IsTourney test in ProcessPlayerHand.
		/// </summary>
		public override StatCashTourneyFilter CashTourneyFilter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCashTourneyFilter.TourneyOnly; } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Goes through the constructor, so the clone gets an empty dictionary and a zero
			// total. Tournaments counted here are not remembered there.
			return new StatMergeTourneyVPP();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatMergeTourneyVPP()
		{
			// Created per instance, so separate instances dedupe tournament numbers on their own.
			_handsProcessed = new ConcurrentDictionary<string, bool>();
		}
	}
}
