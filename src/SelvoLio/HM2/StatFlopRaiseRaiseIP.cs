/*
 * Uses the same opportunity test as StatFlopRaiseFoldIP: the flop action string starts with the
 * U8G9dPAPRkg(4500) prefix and is longer than one character. It counts an occurrence when the
 * string instead begins with the prefix from U8G9dPAPRkg(118050). Value gives occurrences /
 * opportunities, Denominator the opportunity count, and MouseOverText both raw counts; the other
 * properties are fixed labels and settings.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2;

public class StatFlopRaiseRaiseIP : StatBase
{
	/// <summary>
	/// Hands that passed the prefix and length test; the divisor in Value.
	/// </summary>
	private int opportunities;

	/// <summary>
	/// Only incremented after an opportunity was counted, so it never exceeds opportunities.
	/// </summary>
	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// A string of zero or one character fails here even when it matches the prefix.
		if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && playerhand.FlopActionsString.Length > 1)
		{
			// Interlocked keeps counts exact under concurrent processing.
			Interlocked.Increment(ref opportunities);
			// This occurrence prefix is the one distinct part compared with StatFlopRaiseFoldIP.
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050)))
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221998);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222042);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222084);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Shares its opening label with StatFlopRaiseFoldIP but uses a different middle label
			// before the occurrence count.
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(220400) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222212) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// With nothing counted the result is decimal.MinValue, which avoids a division by
			// zero.
			if (opportunities <= 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// A fraction, not a percentage figure: 2 occurrences in 8 opportunities give 0.25.
			return (decimal)occurrences * new decimal(10, 0, 0, isNegative: false, 1) / (decimal)opportunities;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Boxed int opportunity count for callers that need the raw divisor.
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
		// Returns a new, empty instance; counters are not copied.
		return new StatFlopRaiseRaiseIP();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopRaiseRaiseIP()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
