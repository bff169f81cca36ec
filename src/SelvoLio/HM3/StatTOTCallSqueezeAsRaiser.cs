/*
 * Tallies how often the original raiser, facing a squeeze, calls it, and reports the ratio.
 * ProcessPlayerHand filters each hand and counts it in _counter; hands whose preflop action string
 * starts with "RC" also count in _successCounter. Value, MouseOverText and Denominator read those
 * counters. Interlocked keeps each increment atomic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTOTCallSqueezeAsRaiser : StatBase
	{
		private int _successCounter;
		private int _counter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Skips hands where the player was not the raiser facing a squeeze. It also skips
			// hands where the player was all-in preflop with the action string exactly "R", so
			// neither counter moves for them.
			if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && (playerhand.PreFlopActionsString == "R")))
				return;

			// Every qualifying hand enters the denominator, so "RF" or "RR" lines count here but
			// not as successes.
			Interlocked.Increment(ref _counter);

			// For example, "RCX" counts as a call of the squeeze, while "RF" does not.
			if (!playerhand.PreFlopActionsString.StartsWith("RC"))
				return;

			Interlocked.Increment(ref _successCounter);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "%CallSqueeze as raiser"; }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PfCallSqueeze raiser Squeeze Limp Squoze"; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "% that you call a squeeze (when raiser)"; }
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatCategories.vsSqueezer; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatLibrary.SortKeys.B; }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Percent of times where you call when faced with a squeeze as the raiser"; }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Your squeeze bets:  " + _successCounter + " of " + _counter; }
		}

		public override object Value
		{
			// For example, 2 of 8 gives 0.25. With no qualifying hands it returns
			// decimal.MinValue, which keeps an empty sample apart from a real 0%.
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
			// The new instance starts at zero counts.
			return new StatTOTCallSqueezeAsRaiser();
		}
	}
}
