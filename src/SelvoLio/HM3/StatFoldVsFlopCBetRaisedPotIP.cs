/*
 * Calculates the fold rate against a flop continuation bet in single-raised pots. The preflop
 * filter rejects every three-bet and four-bet signal used by the two sibling classes, so a hand
 * that passes here fails both of their preflop tests. Qualifying responses and folds are counted
 * atomically per hand. Value turns them into a fraction. Clone returns a new, empty instance.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldVsFlopCBetRaisedPotIP : StatBase
{
	private int _count;

	private int _denominator;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// A hand is rejected if any of these apply: it never faced a flop continuation bet; stack
		// sizes ruled out a first flop raise (only this class checks that flag); any three-bet or
		// four-bet flag is set; CouldThreeBet is set with the preflop string exactly "r"; the
		// preflop string is longer than two characters; or CheckFlop is set with more than one
		// flop action character.
		if (!playerhand.FacingFlopContinuationBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "r") || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
		{
			return;
		}
		// Only a fold, call or raise counts toward the divisor. Because each fold also counts
		// here, _denominator stays at or below _count.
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
			return "Fold vs Flop CBet Raised Pot IP";
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Event_Raised_ContinuationBet";
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold vs cbet raised pot IP";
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
			return "In-Position On Flop Facing C-Bet in Raised Pot";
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
			// Guards the empty case with decimal.MinValue. For example, 5 folds over 20 responses
			// gives 0.25.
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
		return new StatFoldVsFlopCBetRaisedPotIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldVsFlopCBetRaisedPotIP()
	{
	}
}
