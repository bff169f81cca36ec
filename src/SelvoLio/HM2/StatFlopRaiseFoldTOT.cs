/*
 * Counts flop opportunities and occurrences from the flop action string through two exclusive
 * routes. The first route needs the U8G9dPAPRkg(4500) prefix and more than one character; the
 * second needs the U8G9dPAPRkg(217336) prefix and more than two characters. Each route has its own
 * occurrence prefix, checked only after that route's opportunity is counted. Value reports
 * occurrences / opportunities over both routes together, and the other properties return fixed
 * labels and settings.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2;

public class StatFlopRaiseFoldTOT : StatBase
{
	/// <summary>
	/// Opportunities from both routes together; the divisor in Value and the figure Denominator
	/// reports.
	/// </summary>
	private int opportunities;

	/// <summary>
	/// Incremented only inside a route that has already counted an opportunity, so it stays at or
	/// below opportunities.
	/// </summary>
	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// This first route uses the same opportunity test and occurrence prefix as
		// StatFlopRaiseFoldIP, so its hands are counted identically there.
		if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && playerhand.FlopActionsString.Length > 1)
		{
			// Interlocked makes each increment atomic when hands are processed concurrently.
			Interlocked.Increment(ref opportunities);
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114282)))
			{
				Interlocked.Increment(ref occurrences);
			}
		}
		else if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336)) && playerhand.FlopActionsString.Length > 2)
		{
			// Reached only when the first route failed, so one hand adds at most one opportunity;
			// this route needs Length > 2 rather than > 1.
			Interlocked.Increment(ref opportunities);
			// This is the second route's own occurrence prefix, distinct from the first route's.
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(147826)))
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221418);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221462);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221504);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Same layout as the other stats' hover text, but it opens with a different leading
			// string from U8G9dPAPRkg(220686).
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(220686) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(221376) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// No opportunities yields decimal.MinValue rather than a division by zero.
			if (opportunities <= 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// Multiplying by 1.0 keeps the result a fraction: 7 occurrences in 10 opportunities
			// give 0.7.
			return (decimal)occurrences * new decimal(10, 0, 0, isNegative: false, 1) / (decimal)opportunities;
		}
	}

	public override object Denominator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Returned as a boxed int, so callers get the raw count, not a decimal.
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
		// The clone starts empty, with both counters at zero, whatever this instance has counted.
		return new StatFlopRaiseFoldTOT();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopRaiseFoldTOT()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
