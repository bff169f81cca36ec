/*
 * Measures folds to a flop continuation bet in pots that were three-bet preflop. Each hand passes
 * through a filter that requires a three-bet signal and rejects four-bet signals. Fold, call and
 * raise responses are then counted, with folds counted separately, using Interlocked. Value
 * reports the fold fraction. Clone creates a new instance with zero counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldVsFlopCBetThreeBetPotIP : StatBase
{
	private int _count;

	private int _denominator;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// A hand qualifies if it faced a flop continuation bet and shows a three-bet signal: it
		// faced one, it made one, or CouldThreeBet is set with the preflop string exactly "r". It
		// must also have no four-bet flag and a preflop string of at most two characters, which
		// keeps it out of the four-bet pot count. Finally, it must not have CheckFlop set together
		// with more than one flop action character.
		if (!playerhand.FacingFlopContinuationBet || (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreFlopActionsString == "r"))) || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
		{
			return;
		}
		// Responses other than fold, call or raise leave both counters unchanged. A fold
		// increments both counters, so _denominator never exceeds _count.
		if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
		{
			Interlocked.Increment(ref _count);
		}
		if (playerhand.FoldedToFlopContinuationBet)
		{
			Interlocked.Increment(ref _denominator);
		}
	}

	public override string Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold vs Flop CBet 3bet Pot IP";
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "3b/C-Bet";
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold vs cbet 3bet pot IP";
		}
	}

	public override StatCategories Category
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return StatCategories.vsContinuationBet;
		}
	}

	public override string NumericalSortKey1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "07033";
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "In-Position On Flop Facing C-Bet in 3 Bet Pot";
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return UserStatname;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// decimal.MinValue marks the case with no data. For example, 3 folds over 6 responses
			// gives 0.5.
			if (_count <= 0)
			{
				return decimal.MinValue;
			}
			return (decimal)_denominator * 1.0m / _count;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _count;
		}
	}

	public override StatAggregators Aggregator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return StatAggregators.Average;
		}
	}

	public override StatDataTypes DataType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return StatDataTypes.Percentage;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object Clone()
	{
		return new StatFoldVsFlopCBetThreeBetPotIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldVsFlopCBetThreeBetPotIP()
	{
	}
}
