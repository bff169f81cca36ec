/*
 * Counts how often a big blind player folded after facing a steal first raised from the small
 * blind, and reports folded divided by faced as a percentage stat in the vs-steal category. The
 * two integer counters are the only state. ProcessPlayerHand increments them, and Value,
 * Denominator and MouseOverText read them. All other members return fixed values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Share of hands where a player in the Big Blind (BB) folded to a steal raise
  /// from the Small Blind.
  /// </summary>
  public class StatFoldToStealInBBFromSB : StatBase
  {
    /// <summary>
    /// Folds among the faced hands; it cannot exceed faced, because it is only incremented inside
    /// the branch that also increments faced.
    /// </summary>
    private int foldedward = 0;
    private int faced = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // A hand counts only when the player is in the big blind, faced a steal, and the first
      // raiser was the small blind. Failing any one of these leaves both counters unchanged.
      if (playerhand.Position == PositionType.BigBlind)
      {
        if (playerhand.FacingSteal)
        {
          if (playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
          {
            // Atomic increment, so concurrent ProcessPlayerHand calls on this instance do not lose
            // updates.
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
        return "Fold vs Steal in BB from SB";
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
        return "Fold to Steal in BB from SB";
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
        return "This statistic indicates the percentage of hands where the player folds when faced with a steal in bb from the sb";
      }
    }
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Shows both raw counts on separate lines, for example "Folded:1" and "Faced:3".
        return "Folded:" + foldedward + Environment.NewLine + "Faced:" + faced;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // For example, 1 fold out of 3 faced gives about 0.333m. When faced is 0, it returns
        // decimal.MinValue instead of dividing.
        return (faced > 0) ? (decimal)foldedward * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the count of hands that passed all three filters, boxed as an int.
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
      // Returns a fresh instance with zeroed counters; this instance's counts are not transferred.
      return new StatFoldToStealInBBFromSB();
    }
  }
}
