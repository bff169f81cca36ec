/*
 * Tallies how often the original raiser folds when squeezed. ProcessPlayerHand admits hands where
 * the player faced a squeeze as raiser, counts each one in _counter, and counts hands whose
 * preflop action string starts with "RF" in _successCounter as well. Value, MouseOverText and
 * Denominator read the two counters, and Interlocked makes each increment atomic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTOTFoldToSqueezeAsRaiser : StatBase
	{
		private int _successCounter;
		private int _counter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand with the player all-in preflop and the action string exactly "R" is left out
			// of both counts.
			if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && (playerhand.PreFlopActionsString == "R")))
				return;

			// Every admitted hand adds to the denominator, including "RC" and "RR" lines that are
			// not folds.
			Interlocked.Increment(ref _counter);

			// For example, "RF" is a success, while "RCF" is not, because its second character is
			// "C".
			if (!playerhand.PreFlopActionsString.StartsWith("RF"))
				return;

			Interlocked.Increment(ref _successCounter);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "%Fold2Squeeze as raiser"; }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PfCallSqueeze raiser Squeeze Limp Squoze"; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "% that you fold to a squeeze (when raiser)"; }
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
			get { return "Percent of times where you fold when faced with a squeeze as the raiser"; }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Your squeeze bets:  " + _successCounter + " of " + _counter; }
		}

		public override object Value
		{
			// For example, 3 of 6 gives 0.5. With no admitted hands it returns decimal.MinValue
			// rather than dividing by zero.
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
			// Fresh instance with zeroed counters.
			return new StatTOTFoldToSqueezeAsRaiser();
		}
	}
}
