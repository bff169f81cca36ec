/*
 * Totals points from tournament hands, counting each tournament's rake only once. The hands must
 * come from the site the PokerSite check names. ProcessPlayerHand drops hands that fail the filter
 * and claims the tournament number in a concurrent set. It then adds RakeInCents divided by ten to
 * a shared double through a compare-and-swap loop, so several threads can feed one instance. Value
 * returns the running total, and MouseOverText shows it scaled down by ten. Clone returns a fresh
 * instance with an empty set and a zero total.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFTPTourneyPoints : StatBase
	{
		/// <summary>
		/// Used as a set of tournament numbers already counted; only the presence of a key matters.
		/// TryAdd succeeds for just one caller per number, even when hands from one tournament
		/// arrive at the same time.
		/// </summary>
		private ConcurrentDictionary<string, bool> countedTourneys;

		/// <summary>
		/// Sum of RakeInCents / 10.0 over counted tournaments. For example, RakeInCents 250 adds
		/// 25.0. It is written only through the CompareExchange loop below.
		/// </summary>
		private double totalPoints;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Leaves on a different site, a non-tournament hand, missing TourneyData or a
			// tournament already counted. TryAdd comes last, so a number is claimed only after the
			// other checks pass. Short-circuiting also keeps a null TourneyData from being read.
			if (playerhand.PokerSite != (short)PokerSiteType.FullTiltPoker || !playerhand.IsTourney || playerhand.TourneyData == null || !countedTourneys.TryAdd(playerhand.TourneyData.TournamentNumber, true))
			{
				return;
			}
			double location;
			double value;
			// Read the total, compute the new value, and publish it only if the total is
			// unchanged. Otherwise CompareExchange returns the newer total, which differs from
			// location, and the loop retries. For example, 100.0 plus RakeInCents 250 gives 125.0.
			do
			{
				location = totalPoints;
				value = location + (double)playerhand.TourneyData.RakeInCents / 10.0;
			}
			while (location != Interlocked.CompareExchange(ref totalPoints, value, location));
		}

		public override string Header
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245244);
			}
		}

		public override string SearchTerms
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245268);
			}
		}

		public override string UserStatname
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245244);
			}
		}

		public override StatCategories Category
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.WinningsAndRake;
			}
		}

		public override string NumericalSortKey1
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245316);
			}
		}

		public override string HeaderMouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245324);
			}
		}

		public override string MouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// 0.01 * totalPoints * 10.0 divides the total by ten, so 125.0 shows as about
				// 12.5, between two fixed strings. Floating-point rounding can add trailing
				// digits.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245362) + 0.01 * totalPoints * 10.0 + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245388);
			}
		}

		public override object Value
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Boxed raw total, not the scaled figure shown in MouseOverText.
				return totalPoints;
			}
		}

		public override StatAggregators Aggregator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Sum;
			}
		}

		public override StatDataTypes DataType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Decimal;
			}
		}

		public override StatCashTourneyFilter CashTourneyFilter
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatCashTourneyFilter.TourneyOnly;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// No state is copied: the clone starts with no counted tournaments and a zero total.
			return new StatFTPTourneyPoints();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatFTPTourneyPoints()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// ProcessPlayerHand calls TryAdd on this with no null check, so it has to exist before
			// any hand is processed.
			countedTourneys = new ConcurrentDictionary<string, bool>();
		}
	}
}
