/*
 * Counts big blind folds to a button steal like the plain stat, but adds one more filter. A hand
 * counts only when the button raiser's name, joined with the site, is found in
 * PokerManager.Instance.CurrentPlayer. The result therefore depends on shared state outside the
 * hand, so hands whose raiser is not yet in CurrentPlayer when they are processed are never
 * counted. The folded and faced counters are written only by ProcessPlayerHand and read by Value,
 * Denominator and MouseOverText.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Fold to steal in BB from BTN, counted only when the stealing player is one of the
  /// main hero players (i.e., CurrentPlayer in PokerManager).
  /// </summary>
  public class StatFoldToStealInBBFromBTNHero : StatBase
  {
    /// <summary>
    /// Folds among the counted hands. It is never larger than faced, because both grow only inside
    /// the same innermost branch.
    /// </summary>
    private int foldedward = 0;
    private int faced = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // The cheap per-hand checks run first, so the key string is built and CurrentPlayer is
      // looked up only for big blind hands facing a button steal.
      if (playerhand.Position == PositionType.BigBlind)
      {
        if (playerhand.FacingSteal)
        {
          if (playerhand.FirstRaiserPositionType == PositionType.Button)
          {
            // The key is the raiser's name, then "_", then the site, and it is passed to
            // CurrentPlayer.Contains. A change to the format of the CurrentPlayer entries or of
            // PokerSite.ToString() changes which hands count.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()))
            {
              // Atomic, so parallel calls do not drop counts.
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
        return "Facing Steal in BB from BTN";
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
        return "Fold to Steal in BB from BTN (HM3Hero)";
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
        // Shows both raw counts on separate lines, for example "Folded:2" and "Faced:8".
        return "Folded:" + foldedward + Environment.NewLine + "Faced:" + faced;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Example: 2 folds in 8 counted hands gives 0.25m. With no counted hands, including when
        // CurrentPlayer matches no raiser, it returns decimal.MinValue.
        return (faced > 0) ? (decimal)foldedward * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Counts only hands that also passed the CurrentPlayer membership test.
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
      // Returns a new instance with both counters at zero. Its filter still reads the same shared
      // PokerManager instance.
      return new StatFoldToStealInBBFromBTNHero();
    }
  }
}
