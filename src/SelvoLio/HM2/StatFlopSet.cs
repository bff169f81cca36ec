/*
 * Counts, over hands where SawFlop is true, matching pairs of characters in HoleCardString as
 * opportunities and FloppedSet hands as occurrences. Strings of four or more characters are tested
 * for equal characters at adjacent positions; shorter strings are tested only at positions 0 and
 * 1. When two separate pairs are found and FloppedSet holds, the first six characters of
 * BoardCards decide whether both pairs hit, which adds a second occurrence. Value divides
 * occurrences by opportunities like the other stats.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2;

public class StatFlopSet : StatBase
{
	/// <summary>
	/// Can rise by two for one hand in the two-pair case, so it counts pairs rather than hands.
	/// </summary>
	private int opportunities;

	/// <summary>
	/// Can also rise by two for one hand, matching the two-pair opportunity count.
	/// </summary>
	private int occurrences;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		// Hands that did not see the flop change neither counter.
		if (playerhand.SawFlop)
		{
			char[] holeCards = playerhand.HoleCardString.ToCharArray();
			// Set only in the two-pair branch; it carries the second occurrence down to the end of
			// the method.
			bool bothPairsHit = false;
			if (holeCards.Length >= 4)
			{
				// If all four characters are equal, none of the inner tests run and no opportunity
				// is added.
				if (holeCards[0] != holeCards[1] || holeCards[0] != holeCards[2] || holeCards[0] != holeCards[3])
				{
					// Three equal characters at positions 0 to 2 count one opportunity, and the
					// later branches are skipped.
					if (holeCards[0] == holeCards[1] && holeCards[0] == holeCards[2])
					{
						Interlocked.Increment(ref opportunities);
					}
					else if (holeCards[1] == holeCards[2] && holeCards[1] == holeCards[3])
					{
						// Three equal characters at positions 1 to 3 also count one opportunity.
						Interlocked.Increment(ref opportunities);
					}
					else if (holeCards[0] == holeCards[1] && holeCards[2] == holeCards[3])
					{
						// Two separate pairs, for example characters A,A,B,B, add two
						// opportunities, one for each pair.
						Interlocked.Increment(ref opportunities);
						Interlocked.Increment(ref opportunities);
						if (playerhand.FloppedSet)
						{
							// Keeps the first six characters of BoardCards, removes the four
							// strings from U8G9dPAPRkg and trims the rest; Substring throws
							// ArgumentOutOfRangeException if BoardCards is shorter than six
							// characters.
							string flopRanks = playerhand.BoardCards.Substring(0, 6).Replace(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222468), "").Replace(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222474), "")
								.Replace(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222480), "")
								.Replace(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4162), "")
								.Trim();
							// Both pair characters, at positions 0 and 2, must appear in the
							// remaining text; with A,A,B,B it must contain both A and B.
							if (flopRanks.Contains(holeCards[0].ToString()) && flopRanks.Contains(holeCards[2].ToString()))
							{
								bothPairsHit = true;
							}
						}
					}
					else if (holeCards[0] == holeCards[1] || holeCards[2] == holeCards[3])
					{
						// A single pair at positions 0-1 or 2-3; equal characters at non-adjacent
						// positions alone, as in A,B,A,C, add nothing.
						Interlocked.Increment(ref opportunities);
					}
				}
			}
			else if (holeCards.Length >= 2 && holeCards[0] == holeCards[1])
			{
				// Strings of two or three characters add one opportunity when the first two
				// characters match; shorter strings add none.
				Interlocked.Increment(ref opportunities);
			}
			// This check sits outside the hole-card branches, so FloppedSet adds an occurrence for
			// any hand that saw the flop, whichever branch ran.
			if (playerhand.FloppedSet)
			{
				Interlocked.Increment(ref occurrences);
			}
			if (bothPairsHit)
			{
				// Second occurrence for the two-pair case: A,A,B,B with both characters found ends
				// as 2 occurrences over 2 opportunities.
				Interlocked.Increment(ref occurrences);
			}
		}
	}

	public override string Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222486);
		}
	}

	public override string SearchTerms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222498);
		}
	}

	public override string UserStatname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222594);
		}
	}

	public override StatCategories Category
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Filed under General, unlike the Flop category of the other stats in this document.
			return StatCategories.General;
		}
	}

	public override string NumericalSortKey1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
		}
	}

	public override string HeaderMouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222614);
		}
	}

	public override string MouseOverText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222732) + opportunities + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(222800) + occurrences;
		}
	}

	public override object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (opportunities <= 0)
			{
				// Zero opportunities returns decimal.MinValue instead of dividing.
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// Fraction of pairs that hit: 1 occurrence over 8 opportunities gives 0.125.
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
		// Returns an empty instance; counts are not copied.
		return new StatFlopSet();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StatFlopSet()
	{
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
}
