/*
 * Tallies how often a player facing one or more limpers raises first, and reports the ratio.
 * ProcessPlayerHand admits qualifying hands into _counter. Hands whose preflop action string
 * starts with "R" also go into _successCounter. Value, MouseOverText and Denominator read the two
 * counters, and Interlocked keeps each increment atomic.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTOTLPFR : StatBase
	{
		private int _counter;
		/// <summary>
		/// Raised only after _counter for the same hand, so it never exceeds _counter.
		/// </summary>
		private int _successCounter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand is admitted when facing OneLimper, or when facing TwoOrMoreLimpers with
			// NoPfrPossibleDueToStackSizes false. The stack-size check applies only in the second
			// case, so a OneLimper hand is counted even when that flag is set. Any other facing
			// type returns.
			if ((playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) &&
				((playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) ||
				 playerhand.NoPfrPossibleDueToStackSizes)) return;

			// Counted before the raise test, so limp-behind and fold lines count here only.
			Interlocked.Increment(ref _counter);

			// Only the first action matters: "RC" and "RF" both count as raises.
			if (playerhand.PreFlopActionsString.StartsWith("R") == false) return;

			Interlocked.Increment(ref _successCounter);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "%Open Raise vs Limpers"; }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PfLPFR LPFR limp raise lpfr vsLimper vslimper isolate pfisolatelimper pfisolate isolatelimper"; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "% Open Raise vs Limpers"; }
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatCategories.vsLimpers; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatLibrary.SortKeys.S; }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Percent open raise against limper(s)"; }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "LPFR:  " + _successCounter + " of " + _counter; }
		}

		public override object Value
		{
			// For example, 7 raises in 28 admitted hands gives 0.25. With _counter at 0 it returns
			// decimal.MinValue.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _counter > 0 ? ((decimal)_successCounter * 1.0m) / _counter : decimal.MinValue; }
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _counter; }
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatDataTypes.Percentage; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns an instance with both counters at zero; existing tallies are not copied.
			return new StatTOTLPFR();
		}
	}
}
