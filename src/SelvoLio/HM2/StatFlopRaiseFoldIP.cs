/*
 * Counts hands whose flop action string begins with the prefix from U8G9dPAPRkg(4500) as
 * opportunities. Among those, it counts the hands that also begin with the prefix from
 * U8G9dPAPRkg(114282) as occurrences. Value turns the two counters into the ratio occurrences /
 * opportunities, Denominator reports the opportunity count, and MouseOverText shows both raw
 * counts. The remaining properties return fixed labels and settings that describe the stat.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2;

public class StatFlopRaiseFoldIP : StatBase
{
	/// <summary>
	/// Number of hands that passed the opportunity test; it is the divisor in Value and the figure
	/// Denominator reports.
	/// </summary>
	private int opportunities;

	/// <summary>
	/// Only incremented inside the opportunity branch, so it can never exceed opportunities.
	/// </summary>
	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// Length > 1 rejects strings of zero or one character even when they match the prefix, so
		// such hands add to neither counter.
		if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && playerhand.FlopActionsString.Length > 1)
		{
			// Interlocked keeps the count exact when several threads feed hands into the same
			// instance.
			Interlocked.Increment(ref opportunities);
			// The occurrence prefix is tested only after an opportunity has been counted.
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114282)))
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221168);
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(220116);
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221210);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(216556);
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221250);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Joins a label, the opportunity count, a second label and the occurrence count; with
			// 12 opportunities and 3 occurrences the numbers read 12 and then 3.
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(220400) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221376) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// With no opportunities the getter returns decimal.MinValue (all 96 bits set,
			// negative, scale 0) instead of dividing by zero.
			if (opportunities <= 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// The multiplier is 1.0 (10 at scale 1), so the result is a fraction, not a percentage
			// figure: 3 occurrences in 12 opportunities give 0.25, not 25.
			return (decimal)occurrences * new decimal(10, 0, 0, isNegative: false, 1) / (decimal)opportunities;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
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
		// Returns a new instance with both counters at zero; the counts of this instance are not
		// copied.
		return new StatFlopRaiseFoldIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopRaiseFoldIP()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
