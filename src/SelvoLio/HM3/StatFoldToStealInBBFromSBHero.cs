/*
 * Counts big blind folds to a small blind steal like the plain SB stat, with one added
 * requirement. The raiser's name, joined with the site, must be found in
 * PokerManager.Instance.CurrentPlayer. That lookup reads shared state outside the hand, so whether
 * a hand counts depends on what CurrentPlayer holds when ProcessPlayerHand runs. The folded and
 * faced counters are changed only in ProcessPlayerHand and are read by Value, Denominator and
 * MouseOverText.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Fold to steal in BB from SB, counted only when the stealing player is one of the
  /// main hero players (i.e., CurrentPlayer in PokerManager).
  /// </summary>
  public class StatFoldToStealInBBFromSBHero : StatBase
  {
    /// <summary>
    /// Folds among counted hands; it stays at or below faced, because both increments sit in the
    /// same innermost branch.
    /// </summary>
    private int foldedward = 0;
    private int faced = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // The seat, steal and raiser-position checks come before the CurrentPlayer lookup, so the
      // key is built only for hands that already qualify on those three points.
      if (playerhand.Position == PositionType.BigBlind)
      {
        if (playerhand.FacingSteal)
        {
          if (playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
          {
            // The key is the raiser's name, then "_", then the site, and it is passed to
            // CurrentPlayer.Contains. Changing the format of either side changes which hands are
            // counted.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()))
            {
              // Interlocked keeps the count exact when hands are processed on several threads.
              Interlocked.Increment(ref faced);
              if (playerhand.FacingStealFolded)
              {
                Interlocked.Increment(ref foldedward);
              }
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
        return "Facing Steal in BB from SB";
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
        return "Fold to Steal in BB from SB (HM3Hero)";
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
        return "This statistic indicates the percentage of hands where the main hero player(s) (i.e., CurrentPlayer in PokerManager) folds when faced with a steal in bb from the cutoff (HM3 Hero)";
      }
    }
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Shows both raw counts on separate lines, for example "Folded:5" and "Faced:10".
        return "Folded:" + foldedward + Environment.NewLine + "Faced:" + faced;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Example: 5 folds from 10 counted hands gives 0.5m. If no hand passed the CurrentPlayer
        // test, faced is 0 and the result is decimal.MinValue.
        return (faced > 0) ? (decimal)foldedward * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Counts only hands whose small blind raiser was found in CurrentPlayer.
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
      // Returns a new instance with both counters reset to zero; it still filters against the same
      // shared PokerManager instance.
      return new StatFoldToStealInBBFromSBHero();
    }
  }
}
