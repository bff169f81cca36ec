/*
 * Measures the fold rate against a turn continuation bet for hands where CheckTurn is set, which
 * is the complement of the IP class. Each hand passed to ProcessPlayerHand may increment an
 * opportunity counter and a fold counter atomically. The getters then turn those two counters into
 * a ratio, a tooltip and a denominator. Clone starts a new instance from zero counts.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldToTurnCBetOOP : StatBase
{
	/// <summary>
	/// Qualifying hands, meaning the divisor. Any response to the bet counts here, not only a fold.
	/// </summary>
	private int _count;

	/// <summary>
	/// Folds, despite the name. This value is the numerator, and it is always less than or equal to
	/// _count.
	/// </summary>
	private int _denominator;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// A faced turn continuation bet is required, and CheckTurn must be true. Hands with
		// CheckTurn false are left to the IP class.
		if (!playerhand.FacingTurnContinuationBet || !playerhand.CheckTurn)
		{
			return;
		}
		Interlocked.Increment(ref _count);
		if (playerhand.FoldedToTurnContinuationBet)
		{
			Interlocked.Increment(ref _denominator);
		}
	}

	public override string Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold to Turn CBet OOP";
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold(-Turn )?(Continuation|c-)bet OOP";
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold to turn cbet OOP";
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
			return "07019";
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "When On Turn And Facing A OOP c-bet On Turn: Did Fold to Turn c-bet";
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Shows opportunities first and folds second, e.g. "Fold to turn cbet OOP 8 Folded 2".
			return UserStatname + " " + _count + " Folded " + _denominator;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// A zero count returns decimal.MinValue instead of dividing. For example, 2 folds out
			// of 8 hands gives 0.25, and DataType marks it as a percentage.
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
		return new StatFoldToTurnCBetOOP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldToTurnCBetOOP()
	{
	}
}
