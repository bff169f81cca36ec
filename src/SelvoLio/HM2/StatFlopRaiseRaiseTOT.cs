/*
 * Counts opportunities and occurrences from the flop action string through two exclusive routes.
 * The first needs the U8G9dPAPRkg(4500) prefix and more than one character; the second needs the
 * U8G9dPAPRkg(217336) prefix and more than two characters. Each route checks its own occurrence
 * prefix, U8G9dPAPRkg(118050) or U8G9dPAPRkg(149450), only after counting the opportunity. Value
 * pools both routes into one ratio, and the remaining properties return fixed labels and settings.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2;

public class StatFlopRaiseRaiseTOT : StatBase
{
	/// <summary>
	/// Opportunities from both routes combined; the divisor in Value.
	/// </summary>
	private int opportunities;

	/// <summary>
	/// Only incremented within a route that already counted an opportunity.
	/// </summary>
	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// The first route matches StatFlopRaiseRaiseIP exactly, including its occurrence prefix.
		if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && playerhand.FlopActionsString.Length > 1)
		{
			// Interlocked makes each increment atomic across threads.
			Interlocked.Increment(ref opportunities);
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050)))
			{
				Interlocked.Increment(ref occurrences);
			}
		}
		else if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336)) && playerhand.FlopActionsString.Length > 2)
		{
			// Reached only if the first route failed, so a single hand never adds two
			// opportunities; this route requires Length > 2.
			Interlocked.Increment(ref opportunities);
			// This is the second route's occurrence prefix, distinct from the first route's
			// U8G9dPAPRkg(118050).
			if (playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(149450)))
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222256);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222302);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222346);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Opening label matches StatFlopRaiseFoldTOT, and the middle label matches
			// StatFlopRaiseRaiseIP.
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(220686) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222212) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Zero opportunities returns decimal.MinValue rather than dividing by zero.
			if (opportunities <= 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// Pooled fraction: 3 occurrences from the first route and 1 from the second, over 20
			// opportunities, give 0.2.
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
		// The new instance starts at zero counts.
		return new StatFlopRaiseRaiseTOT();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopRaiseRaiseTOT()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
