/*
 * Tallies how often a player who squeezed preflop then folds once a 4-bet comes back.
 * ProcessPlayerHand admits only hands where the player could squeeze and did, and then called,
 * folded to or raised a 4-bet. Each admitted hand is counted in _counter, and those where the
 * player folded are also counted in _successCounter. Value, MouseOverText and Denominator read the
 * counters.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTOTFoldAfterSqzVs4Bet : StatBase
	{
		private int _successCounter;
		private int _counter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// All three conditions must hold. A hand with DidSqueeze set but none of the three
			// 4-bet flags set is skipped, so squeezes that met no 4-bet stay out of the
			// denominator.
			if (!playerhand.CouldSqueeze || !playerhand.DidSqueeze || (!playerhand.CalledPreFlopFourBet && !playerhand.FoldedToPreFlopFourBet && !playerhand.RaisedPreFlopFourBet))
				return;

			// Counted before the fold test, so a call or re-raise of the 4-bet counts here only.
			Interlocked.Increment(ref _counter);

			// Only FoldedToPreFlopFourBet decides success; called or raised 4-bets return here.
			if (!playerhand.FoldedToPreFlopFourBet)
				return;

			Interlocked.Increment(ref _successCounter);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "FoldAfterSqz vs 4Bet"; }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PfFSqz4B squeeze 4bet cold foldafter fasqzv4b fasqzvs4b folded vs squozed v squeeze"; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "% Fold After Squeeze vs 4Bet"; }
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatCategories.Squeeze; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatLibrary.SortKeys.C; }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Percent of times folded after attempting a squeeze when faced with a 4Bet"; }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "FoldAfterSqz vs 4Bet:  " + _successCounter + " of " + _counter; }
		}

		public override object Value
		{
			// For example, 5 folds out of 20 admitted hands gives 0.25. When _counter is 0 it
			// returns decimal.MinValue instead of dividing by zero.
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
			// Fresh instance with zeroed counters; no tallies are carried over.
			return new StatTOTFoldAfterSqzVs4Bet();
		}
	}
}
