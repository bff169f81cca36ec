/*
 * For players in the big blind who faced a steal first raised from the button, tallies how many of
 * those steals ended in a fold, and exposes folded divided by faced as a percentage stat in the
 * vs-steal category. Only ProcessPlayerHand writes the two counters. Value, Denominator and
 * MouseOverText read them, and the remaining properties return fixed labels and settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Share of hands where a player in the Big Blind (BB) folded to a steal raise
  /// from the Button.
  /// </summary>
  public class StatFoldToStealInBBFromBTN : StatBase
  {
    /// <summary>
    /// Folds counted within the faced hands, so it always stays at or below faced.
    /// </summary>
    private int foldedward = 0;
    private int faced = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Three nested filters must all pass: the player is in the big blind, a steal was faced, and
      // the first raiser sat on the button. This stat ignores steals from any other seat; the CO
      // and SB variants count those.
      if (playerhand.Position == PositionType.BigBlind)
      {
        if (playerhand.FacingSteal)
        {
          if (playerhand.FirstRaiserPositionType == PositionType.Button)
          {
            // The atomic increment ensures that hands processed on several threads at once are all
            // counted.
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
        return "Fold vs Steal in BB from BTN";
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
        return "Fold to Steal in BB from BTN";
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
        return "This statistic indicates the percentage of hands where the player folds when faced with a steal in bb from the btn";
      }
    }
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Lists the two raw counts on separate lines using Environment.NewLine, for example
        // "Folded:7" and then "Faced:10".
        return "Folded:" + foldedward + Environment.NewLine + "Faced:" + faced;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // For example, 7 folds from 10 faced gives 0.7m. When faced is 0, it returns
        // decimal.MinValue instead of dividing by zero.
        return (faced > 0) ? (decimal)foldedward * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the boxed count of qualifying hands, which is the sample size behind Value.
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
      // Returns a new instance with zeroed counters; counts gathered so far stay with the
      // original.
      return new StatFoldToStealInBBFromBTN();
    }
  }
}
