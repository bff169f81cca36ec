/*
 * Tracks how often an early-position player folds when facing a preflop three-bet.
 * ProcessPlayerHand is fed one hand at a time and raises two counters with Interlocked.Increment,
 * so concurrent calls cannot lose an increment. Value turns the counters into a fraction,
 * Denominator exposes the sample size, and the text properties come from a numbered string lookup.
 * Clone builds a new instance through the constructor instead of copying the counts.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPFold3Bet : StatBase
  {
    /// <summary>
    /// Counts hands where the early-position player faced a preflop three-bet; this is the divisor
    /// of Value.
    /// </summary>
    private int facing3BetCount;
    private int folded3BetCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Both conditions must hold, so a hand in any other position, or one with no three-bet,
      // leaves both counters untouched.
      if (playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingPreFlopThreeBet)
        return;
      System.Threading.Interlocked.Increment(ref this.facing3BetCount);
      // A fold is only counted inside a hand already counted as facing, so folded3BetCount never
      // exceeds facing3BetCount.
      if (!playerhand.FoldedToPreFlopThreeBet)
        return;
      System.Threading.Interlocked.Increment(ref this.folded3BetCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190322); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190370); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190566); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsThreeBet; }
    }

    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190600); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190640); }
    }

    /// <summary>
    /// Joins two looked-up labels with the raw counts, so the tooltip shows the sample behind the
    /// ratio.
    /// </summary>
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(187958) + this.facing3BetCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190742) + this.folded3BetCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // With no qualifying hands this returns Decimal.MinValue instead of dividing by zero.
        if (this.facing3BetCount <= 0)
          return Decimal.MinValue;
        // Example: 3 folds out of 8 three-bets gives 0.375, a fraction between 0 and 1 rather than
        // a number out of 100.
        return (Decimal) this.folded3BetCount * 1.0M / (Decimal) this.facing3BetCount;
      }
    }

    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return this.facing3BetCount; }
    }

    public override StatAggregators Aggregator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; }
    }

    public override StatDataTypes DataType
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone() { return new StatEPFold3Bet(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPFold3Bet()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
