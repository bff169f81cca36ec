/*
 * Tallies, across the hands passed to ProcessPlayerHand, how often a player who called and then
 * faced a squeeze called again. ProcessPlayerHand filters each hand, adds it to _counter, and adds
 * it to _successCounter when the preflop action string starts with "CC". Value, MouseOverText and
 * Denominator read those two counters. Interlocked keeps each increment atomic if hands are
 * processed concurrently.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTOTCallSqueezeAsCaller : StatBase
	{
		/// <summary>
		/// Only raised after _counter has been raised for the same hand, so it never exceeds
		/// _counter.
		/// </summary>
		private int _successCounter;
		private int _counter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand where the player was all-in preflop with the action string exactly "X" is
			// left out of both counts.
			if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && (playerhand.PreFlopActionsString == "X")))
				return;

			// Incremented before the prefix test, so a hand that goes on to "CF" still counts
			// toward the denominator.
			Interlocked.Increment(ref _counter);

			// Only a line starting "CC" counts as calling the squeeze; any other follow-up counts
			// against it.
			if (!playerhand.PreFlopActionsString.StartsWith("CC"))
				return;

			Interlocked.Increment(ref _successCounter);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "%CallSqueeze as caller"; }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PfCallSqueeze caller Squeeze Limp Squoze"; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "% that you call a squeeze (when caller)"; }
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
			get { return "Percent of times where you call when faced with a squeeze as a caller"; }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Your squeeze bets:  " + _successCounter + " of " + _counter; }
		}

		public override object Value
		{
			// Divides in decimal, so 3 of 12 gives 0.25 rather than an integer 0. With no
			// qualifying hands it returns decimal 0, not the decimal.MinValue that the raiser
			// version returns.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _counter > 0 ? ((decimal)_successCounter * 1.0m) / _counter : 0; }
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
			// Returns a fresh instance with both counters at zero; the tallies gathered so far are
			// not copied.
			return new StatTOTCallSqueezeAsCaller();
		}
	}
}
