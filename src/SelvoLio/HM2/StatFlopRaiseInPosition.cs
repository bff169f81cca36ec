/*
 * Counts flop spots where FlopFacingBet and InPositionOnFlop are true and
 * NoFlopFirstRaisePossibleDueToStackSizes is false. Among those it counts the hands where
 * FlopFacingBetRaise is set. Unlike the prefix-based stats in this document it reads boolean flags
 * of the hand instead of the flop action string. Value divides the two counts, Denominator exposes
 * the opportunity count, and MouseOverText lists both.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2;

public class StatFlopRaiseInPosition : StatBase
{
	/// <summary>
	/// Hands that passed all three flag checks; the divisor in Value.
	/// </summary>
	private int opportunities;

	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// All three conditions must hold; hands where stack sizes ruled out a first raise are left
		// out of both counters, so they cannot move Value.
		if (playerhand.FlopFacingBet && playerhand.InPositionOnFlop && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
		{
			// Interlocked keeps concurrent increments from being lost.
			Interlocked.Increment(ref opportunities);
			// Tested only for counted opportunities, keeping occurrences at or below
			// opportunities.
			if (playerhand.FlopFacingBetRaise)
			{
				Interlocked.Increment(ref occurrences);
			}
		}
	}

	public override string Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221624);
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221670);
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221796);
		}
	}

	public override StatCategories Category
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return StatCategories.Flop;
		}
	}

	public override string NumericalSortKey1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// This key, U8G9dPAPRkg(221826), differs from the one the prefix-based flop stats
			// share, U8G9dPAPRkg(216556).
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221826);
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221836);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(204560) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221940) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Zero opportunities returns decimal.MinValue instead of dividing.
			if (opportunities <= 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// Produces a fraction: 4 raises in 16 counted spots give 0.25.
			return (decimal)occurrences * new decimal(10, 0, 0, isNegative: false, 1) / (decimal)opportunities;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Boxed int count of opportunities, not the ratio.
			return opportunities;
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
		// Creates a fresh instance with zero counts instead of copying this one.
		return new StatFlopRaiseInPosition();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopRaiseInPosition()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
