/*
 * Counts how often a player folds when a steal attempt has been made, limited to hands where the
 * player's own position is cutoff, button or small blind. The steal situation must be
 * StealPossibleAndMade, and the action right after the raise is read from the preflop action
 * string. Opportunities and folds are incremented atomically, and Value divides folds by
 * opportunities. Clone returns a new instance with zero counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldvsResteal : StatBase
{
	/// <summary>
	/// Qualifying hands. This is the divisor, and Denominator returns it.
	/// </summary>
	private int _denominator;

	/// <summary>
	/// Folds among those hands. It is only incremented after _denominator, so it can never be
	/// larger.
	/// </summary>
	private int _count;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// The length check must come before the [1] read below. Because the || operator stops at
		// the first true condition, a string of one character or fewer returns early instead of
		// indexing past its end.
		if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade || playerhand.PreFlopActionsString.Length <= 1 || (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind))
		{
			return;
		}
		Interlocked.Increment(ref _denominator);
		// Only a fold as the action right after the steal raise counts, so a later fold does
		// not.
		if (playerhand.PreFlopActionsString[1] == 'F')
		{
			Interlocked.Increment(ref _count);
		}
	}

	public override string Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold vs Steal";
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold as blind to steal from CO or BTN or SB";
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Opportunities come first and folds second, e.g. "Steals faced as blind 10 Folded 7".
			return "Steals faced as blind " + _denominator + " Folded " + _count;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// With no opportunities, decimal.MinValue is returned. Otherwise, for example, 7 folds
			// over 10 gives 0.7.
			if (_denominator <= 0)
			{
				return decimal.MinValue;
			}
			return (decimal)_count * 1.0m / _denominator;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _denominator;
		}
	}

	public override StatCategories Category
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return StatCategories.Steal;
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

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "PfpFilter";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object Clone()
	{
		return new StatFoldvsResteal();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldvsResteal()
	{
	}
}
