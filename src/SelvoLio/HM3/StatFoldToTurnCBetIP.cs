/*
 * Counts how often a player folds to a turn continuation bet in hands where CheckTurn is false,
 * and reports that rate with its display labels. ProcessPlayerHand is called once per hand and
 * updates two counters through Interlocked, so hands can be fed in from several threads. Value,
 * Denominator and MouseOverText read those counters back. Clone gives a new instance with both
 * counters at zero; it does not copy the tallies.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3;

public class StatFoldToTurnCBetIP : StatBase
{
	/// <summary>
	/// Number of qualifying hands. It is the divisor of Value and the figure Denominator returns.
	/// </summary>
	private int _count;

	/// <summary>
	/// Despite the name, this holds the folds, which are the numerator of Value. It can never
	/// exceed _count, because it is only incremented after _count has been.
	/// </summary>
	private int _denominator;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(HM3PlayerHand playerhand)
	{
		// A hand qualifies only when it faced a turn continuation bet and CheckTurn is false. The
		// OOP class takes the CheckTurn hands, so the two classes split the same situations
		// between them.
		if (!playerhand.FacingTurnContinuationBet || playerhand.CheckTurn)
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
			return "Fold to Turn CBet IP";
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold(-Turn )?(Continuation|c-)bet IP";
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Fold to turn cbet IP";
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
			return "07024";
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "When On Turn And Facing A IP c-bet On Turn: Did Fold to Turn c-bet";
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return UserStatname + " " + _count + " Folded " + _denominator;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// With no qualifying hands, decimal.MinValue is returned as a no-data marker rather
			// than dividing by zero. Otherwise, for example, 3 folds over 12 hands gives 0.25.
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
		return new StatFoldToTurnCBetIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFoldToTurnCBetIP()
	{
	}
}
