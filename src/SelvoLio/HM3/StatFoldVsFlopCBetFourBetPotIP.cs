/*
 * Tracks how often a player folds to a flop continuation bet in a pot that was four-bet preflop.
 * ProcessPlayerHand first filters each hand by preflop and flop conditions. It then counts only
 * the responses that were a fold, a call or a raise, and it counts folds separately. Both counters
 * are updated with Interlocked. Value divides folds by responses. Clone yields a new instance with
 * empty counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldVsFlopCBetFourBetPotIP : StatBase
{
	private int _count;

	private int _denominator;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// A hand passes only if it faced a flop continuation bet and shows one of three four-bet
		// signals: it faced a four-bet, it made one, or its preflop action string is longer than
		// two characters. A hand is also rejected when CheckFlop is set and the flop action string
		// is longer than one character.
		if (!playerhand.FacingFlopContinuationBet || (!playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && playerhand.PreFlopActionsString.Length <= 2) || (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
		{
			return;
		}
		// A fold, call or raise counts as an opportunity. A hand that passes the filter but sets
		// none of these flags leaves both counters unchanged, because a fold always increments
		// both.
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
			return "Fold vs Flop CBet 4bet Pot IP";
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "U/4b/C-Bet";
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold vs cbet 4bet pot IP";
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
			return "In-Position On Flop Facing C-Bet in 4 Bet Pot";
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Unlike the turn statistics, the tooltip shows only the name, without the counts.
			return UserStatname;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// No responses means decimal.MinValue. Otherwise, for example, 1 fold out of 4
			// responses gives 0.25.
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
		return new StatFoldVsFlopCBetFourBetPotIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldVsFlopCBetFourBetPotIP()
	{
	}
}
