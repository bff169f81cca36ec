/*
 * Tallies big blind players who faced a steal first raised from the cutoff, and how many of them
 * folded, then reports the fold share as a percentage stat in the vs-steal category.
 * ProcessPlayerHand is the only method that changes the two counters. Value, Denominator and
 * MouseOverText derive their output from those counters, and the other properties return constant
 * labels and settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Share of hands where a player in the Big Blind (BB) folded to a steal raise
  /// from the Cutoff.
  /// </summary>
  public class StatFoldToStealInBBFromCO : StatBase
  {
    /// <summary>
    /// Folds counted among the faced hands; always less than or equal to faced.
    /// </summary>
    private int foldedward = 0;
    private int faced = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // All three conditions are required: big blind seat, a steal faced, and the first raiser on
      // the cutoff. Button and small blind steals fail the last check and are left to their own
      // stats.
      if (playerhand.Position == PositionType.BigBlind)
      {
        if (playerhand.FacingSteal)
        {
          if (playerhand.FirstRaiserPositionType == PositionType.Cutoff)
          {
            // Interlocked keeps each increment atomic when hands are processed concurrently.
            Interlocked.Increment(ref faced);
            if (playerhand.FacingStealFolded)
            {
              Interlocked.Increment(ref foldedward);
            }
          }
        }
      }
    }
    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "Fold vs Steal in BB from CO";
      }
    }
    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "PF";
      }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "Fold to Steal in BB from CO";
      }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StatCategories.vsSteal;
      }
    }

    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "z1";
      }
    }
    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "This statistic indicates the percentage of hands where the player folds when faced with a steal in bb from the cutoff";
      }
    }
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Shows the raw counts on two lines, for example "Folded:4" and then "Faced:5".
        return "Folded:" + foldedward + Environment.NewLine + "Faced:" + faced;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // For example, 4 folds out of 5 faced gives 0.8m. When faced is 0, it returns
        // decimal.MinValue so there is no division by zero.
        return (faced > 0) ? (decimal)foldedward * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the boxed int sample size used as the divisor in Value.
        return faced;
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
      // Returns a new instance whose counters start at zero rather than copying this one's counts.
      return new StatFoldToStealInBBFromCO();
    }
  }
}
